/*
 * Shows or hides this location's objects, and StartPlace passes its left, center and right move
 * targets to MoveBtn. doGimmick looks up the tapped object's index in tapAreas by name. Area 0
 * moves to place 20, area 1 to place 23 and area 2 to place 24, and any other name does nothing.
 */
using UnityEngine;

public class place1 : MonoBehaviour {

	public int placeNo;
	public GameObject placeObjects;
	public GameObject[] tapAreas;
	public GameObject[] bgDiffs;
	public GameObject leftMovePlaceNo;
	public GameObject centerMovePlaceNo;
	public GameObject rightMovePlaceNo;

	public void InitialSetup () {
		placeObjects.SetActive(false);
    }

	public void StartPlace () {
		placeObjects.SetActive(true);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlaceNo);

	}

	public void EndPlace () {
		placeObjects.SetActive(false);
	}

	public void doGimmick (GameObject _obj) {
		int taparea = -1;
		for (int i = 0; i < tapAreas.Length; i++) {
			// Matching uses the name only, so two tap areas with the same name resolve to the
			// later index.
			if (tapAreas[i].name == _obj.name) {
				taparea = i;
			}
		}

		switch (taparea) {
			case 0: 
				gimmick1();
				break;
			case 1:
				gimmick2();
				break;
			case 2:
				gimmick3();
				break;
			case -1:
				break;
		}
	}

	private void gimmick1 () {
		GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(20);

	}

	private void gimmick2 () {
		GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(23);

	}

	private void gimmick3 () {
		GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(24);

	}
}

/*
 * Shows or hides this location's objects, and StartPlace passes its three move targets to MoveBtn.
 * Only tap area 0 responds: doGimmick finds it by the tapped object's name and moves to place 7.
 */
using UnityEngine;

public class place14 : MonoBehaviour {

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
			if (tapAreas[i].name == _obj.name) {
				taparea = i;
			}
		}

		// Indexes above 0 fall through the switch, so any extra tap area needs its own case.
		switch (taparea) {
			case 0: 
				gimmick1();
				break;
			case -1:
				break;
		}
	}

	private void gimmick1 () {
		GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(7);

	}
}

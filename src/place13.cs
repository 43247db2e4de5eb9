/*
 * Shows or hides this location's objects, and StartPlace passes the three move targets to MoveBtn.
 * Once flag 32 is set, StartPlace hides the first background variant. Tapping area 0 moves to
 * place 39 only after flag 32 is set; before that the tap does nothing.
 */
using UnityEngine;

public class place13 : MonoBehaviour {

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

		if (FlagController.Instance.flagNo[32] > 0 && bgDiffs[0].activeInHierarchy) {
			bgDiffs[0].SetActive(false);
		}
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

		switch (taparea) {
			case 0: 
				gimmick1();
				break;
			case -1:
				break;
		}
	}

	private void gimmick1 () {
		// The clock dialog saves flag 32 as 1 when all four of its dials match.
		if (FlagController.Instance.flagNo[32] > 0) {
			GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(39);
		}
	}
}

/*
 * Shows or hides this location's objects, and StartPlace passes the three move targets to MoveBtn.
 * Once flag 33 is set, StartPlace reveals the first background variant. Tapping area 0 moves to
 * place 33 only while flag 33 is below 3, the value the six-press input dialog saves on success.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class place12 : MonoBehaviour {
	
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

		// Any nonzero flag 33 reveals the variant, and this class never hides it again.
		if (FlagController.Instance.flagNo[33] > 0 && !bgDiffs[0].activeInHierarchy) {
			bgDiffs[0].SetActive(true);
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
		// Once the flag reaches 3, the tap does nothing.
		if(FlagController.Instance.flagNo[33] < 3) {
			GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(33);
		}
	}

}

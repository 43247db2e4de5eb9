/*
 * Controls one location: InitialSetup and EndPlace hide its objects, and StartPlace shows them and
 * passes the left, center and right move targets to MoveBtn. doGimmick matches the tapped object's
 * name against tapAreas and sends areas 0, 1 and 2 to places 21, 22 and 5. Once flag 21 is set,
 * StartPlace hides the first background variant.
 */
using UnityEngine;

public class place0 : MonoBehaviour {

	public int placeNo;
	public GameObject placeObjects;
	public GameObject[] tapAreas;
	public GameObject[] bgDiffs;
	public GameObject leftMovePlace;
	public GameObject centerMovePlace;
	public GameObject rightMovePlace;

	public void InitialSetup () {
		placeObjects.SetActive(false);
    }

	public void StartPlace () {
		placeObjects.SetActive(true);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlace);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlace);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlace);

		if (FlagController.Instance.flagNo[21] > 0 && bgDiffs[0].activeInHierarchy) {
			bgDiffs[0].SetActive(false);
		}
	}

	public void EndPlace () {
		placeObjects.SetActive(false);
	}

	public void doGimmick (GameObject _obj) {
		int taparea = -1;
		for (int i = 0; i < tapAreas.Length; i++) {
			// The loop does not stop at a match, so if names repeat the last index wins. A name
			// with no match leaves -1, and the tap does nothing.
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
		GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(21);

	}

	private void gimmick2 () {
		GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(22);

	}

	private void gimmick3 () {
		GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(5);
			
	}
}

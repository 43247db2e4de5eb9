/*
 * Shows or hides this location's objects, and StartPlace passes the three move targets to MoveBtn
 * and caches this location's own flag, indexed by placeNo. Tapping area 0 records whether item 0
 * is the selected item: it saves 1 if so and 0 otherwise under flag placeNo. It then moves to
 * place 40.
 */
using UnityEngine;

public class place15 : MonoBehaviour {

	public int placeNo;
	public GameObject placeObjects;
	public GameObject[] tapAreas;
	public GameObject[] bgDiffs;
	public GameObject leftMovePlaceNo;
	public GameObject centerMovePlaceNo;
	public GameObject rightMovePlaceNo;

	/// <summary>
	/// Holds a copy of flag placeNo. StartPlace reads it, and each tap of area 0 overwrites it.
	/// </summary>
	private int placeFlagNo;

	public void InitialSetup () {
		placeObjects.SetActive(false);
    }

	public void StartPlace () {
		placeObjects.SetActive(true);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlaceNo);
		placeFlagNo = FlagController.Instance.flagNo[placeNo];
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
		// Any other selection, including none, saves 0 and clears an earlier 1.
		if (GameObject.Find("ItemBoxes").GetComponent<ItemController>().selectedItemNo == 0) {
			placeFlagNo = 1;
			FlagController.Instance.saveFlag(placeNo, placeFlagNo);
		}else {
			placeFlagNo = 0;
			FlagController.Instance.saveFlag(placeNo, placeFlagNo);
		}
		GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(40);

	}
}

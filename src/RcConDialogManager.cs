/*
 * Records a six-press input sequence: each press stores its value, shows the matching cursor
 * sprite in the next result slot and advances. After the sixth press the sequence is checked
 * against correctNumbers. A match saves flag 33 as 3, closes the dialog, shows door image 4 and
 * moves to place 33. A miss hides every slot and starts over.
 */
using UnityEngine;
using UnityEngine.UI;

public class RcConDialogManager : MonoBehaviour {

	public int[] correctNumbers;
	private int[] inputNumbers = new int[6];
	private int inputCnt;

	public GameObject[] inputResult;
	public Sprite[] cusorImg;

    public Image[] inputNumImg;
    public Sprite[] inputNumImgs;

	public void SetClockNum (int _val) {
		SoundController.Instance.PlaySE ("switch1");
		inputNumbers[inputCnt] = _val;
		// _val is stored as the input and also indexes cusorImg, so it must lie within that array.
		inputResult[inputCnt].GetComponent<Image>().sprite = cusorImg[_val];
		inputResult[inputCnt].SetActive(true);
		inputCnt++;
		if (inputCnt == inputNumbers.Length) {
			if (checkNumbers() == true) {
				FlagController.Instance.saveFlag (33, 3);
				CloseClockDialog();
                GameObject.Find("MainUI").GetComponent<MainUIManager>().ShowDoorOpenImg(4);
                GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(33);
			}else {
				inputCnt = 0;
				for (int i = 0; i < inputNumbers.Length; i++) {
					inputNumbers[i] = 0;
					inputResult[i].SetActive(false);
				}
			}
		}
	}

	private bool checkNumbers () {
		int correctCnt = 0;
		for (int i = 0; i < inputNumbers.Length; i++) {
			if (inputNumbers[i] == correctNumbers[i]) {
				correctCnt++;
			}
		}
		if (correctCnt == inputNumbers.Length) {
			return true;
		}else {
			return false;
		}
	}

	public void CloseClockDialog () {
		this.gameObject.SetActive(false);
	}
}

/*
 * Runs a three-digit keypad lock: SetNumber fills the digits in order and echoes them to the text,
 * and PushEnterBtn compares them with correctNumbers. A match saves flag 26, closes the dialog,
 * shows door image 1 and moves to place 26. A miss plays an error sound and clears the entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class PcDialogManager : MonoBehaviour {

	public int[] correctNumbers;
	private int[] inputNumbers = new int[3];
	private int inputCnt;

	public Text inputNumText;

	public void SetNumber (int _val) {
		SoundController.Instance.PlaySE ("keyboard1");
		System.Text.StringBuilder text = new System.Text.StringBuilder ();
		// A press after three digits are in adds nothing. It plays the error sound and clears the
		// entry instead.
		if (inputCnt < inputNumbers.Length) {
			inputNumbers[inputCnt] = _val;
			for (int i = 0; i < inputNumbers.Length; i++) {
				text.Append (inputNumbers[i]);
			}
			inputNumText.text = text.ToString();

			text.Length = 0;
			inputCnt++;
		}else {
			SoundController.Instance.PlaySE ("incorrect2");
			inputCnt = 0;
			initInputNum ();
		}
	}

	public void PushEnterBtn () {
		SoundController.Instance.PlaySE ("keyboard1");
		if (checkAns() == true) {
			FlagController.Instance.saveFlag (26, 1);
			ClosePCDialog();
            GameObject.Find("MainUI").GetComponent<MainUIManager>().ShowDoorOpenImg(1);
			initInputNum ();
			GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(26);
		}else {
			SoundController.Instance.PlaySE ("incorrect2");
			initInputNum ();
		}
	}
	
	private bool checkAns () {
		int correctCnt = 0;
		// Digits not yet entered are still 0, so a code ending in zeros can match before all three
		// are typed.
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

	private void initInputNum () {
		for (int i = 0; i < inputNumbers.Length; i++) {
			inputNumbers[i] = 0;
		}
		inputCnt = 0;
		inputNumText.text = "000";
	}

	public void ClosePCDialog () {
		this.gameObject.SetActive(false);
	}

	
}

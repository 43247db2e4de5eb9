/*
 * Runs a four-dial clock lock: each tap advances one dial, redraws its digit sprite and rechecks
 * all dials against correctNumbers. When every dial matches, it saves flag 32 and disables the
 * buttons. After one second it closes the dialog, shows door image 3 and moves to place 32.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClockDialogManager : MonoBehaviour {

	public int[] correctNumbers;
	private int[] inputNumbers = new int[4];
	private int inputCnt;
	
    public Image[] inputNumImg;
    public Sprite[] inputNumImgs;

	public Button[] inputBtns;

	public void SetClockNum (int _val) {
		int correctCnt = 0;
		SoundController.Instance.PlaySE ("cursor2");
		// The dial wraps after 9, so 9 goes to 0 and values stay in 0..9. That range indexes
		// inputNumImgs, which therefore needs ten sprites.
		if (inputNumbers[_val] > 8) {
			inputNumbers[_val] = 0;
		}else {
			inputNumbers[_val]++;
		}
		inputNumImg[_val].sprite = inputNumImgs[inputNumbers[_val]];

		for (int i = 0; i < correctNumbers.Length; i++) {
			if (inputNumbers[i] == correctNumbers[i]) {
				correctCnt++;
			}
		}
		// The count is compared with inputNumbers' length, 4. correctNumbers therefore needs at
		// least four entries to be checked in full.
		if (correctCnt == inputNumbers.Length) {
			FlagController.Instance.saveFlag (32, 1);
			for (int i = 0; i < inputBtns.Length; i++) {
				inputBtns[i].enabled = false;
			}
			StartCoroutine (StartDelay (1.0f));
		}
	}

	public void CloseClockDialog () {
		this.gameObject.SetActive(false);
	}

	private System.Collections.IEnumerator StartDelay (float _val) {
        yield return new WaitForSeconds(_val);
		CloseClockDialog();
        GameObject.Find("MainUI").GetComponent<MainUIManager>().ShowDoorOpenImg(3);
        GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(32);
    }	
}

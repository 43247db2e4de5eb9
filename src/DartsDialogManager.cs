/*
 * Runs a three-throw darts lock: two buttons cycle a score and a second value, and checkInputAns
 * compares the pair with correctNumbers for the current throw. The answers are stored as pairs:
 * entries 0-1, then 2-3, then 4-5. A correct throw updates the header sprites, plays a sound, uses
 * item 3 and saves flag 25 as the new throw count, then closes the dialog. A wrong pair only
 * resets the inputs. setThrowCnt restores progress and the headers from a saved count.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DartsDialogManager : MonoBehaviour {

	public int[] correctNumbers;
	
	private int[] inputNumbers = new int[2];
	private int throwCnt;
	private int inputCnt1;
	private int inputCnt2;

	public Image[] headerThrows;
	public Sprite[] headerThrowImgs;

    public Image inputNumImg;
	public Image inputThrowImg;
    public Sprite[] inputNumImgs;
	public Sprite[] inputThrowImgs;

	public void SetBtn1 () {
		// inputCnt1 tracks inputNumbers[0]. After the value 19 it wraps to 0, so inputNumImgs
		// needs twenty sprites.
		if (inputCnt1 < 19) {
			inputNumbers[0]++;
			inputCnt1++;
        }else {
			inputNumbers[0] = 0;
			inputCnt1 = 0;
		}
        inputNumImg.sprite = inputNumImgs[inputNumbers[0]];
	}

	public void SetBtn2 () {
		// Cycles through three values, 0 to 2, which index inputThrowImgs.
		if (inputCnt2 < 2) {
			inputNumbers[1]++;
			inputCnt2++;
        }else {
			inputNumbers[1] = 0;
			inputCnt2 = 0;
		}
        inputThrowImg.sprite = inputThrowImgs[inputNumbers[1]];
	}

	public void checkInputAns () {
		switch (throwCnt) {
			case 0:
				if (inputNumbers[0] == correctNumbers[0] && inputNumbers[1] == correctNumbers[1]) {
					throwCnt++;
					headerThrows[0].sprite = headerThrowImgs[0];
					headerThrows[1].sprite = headerThrowImgs[3];
					SoundController.Instance.PlaySE ("socket-insert1");
					GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemUse(3);
					FlagController.Instance.saveFlag (25, 1);
					Close ();
				}
				// Runs after a hit as well as a miss, so the next throw starts from zeroed inputs.
				initialSetUp ();
				break;
			case 1:
				if (inputNumbers[0] == correctNumbers[2] && inputNumbers[1] == correctNumbers[3]) {
					throwCnt++;
					headerThrows[1].sprite = headerThrowImgs[2];
					headerThrows[2].sprite = headerThrowImgs[5];
					SoundController.Instance.PlaySE ("socket-insert1");
					GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemUse(3);
					FlagController.Instance.saveFlag (25, 2);
					Close ();
				}
				initialSetUp ();
				break;
			case 2:
				if (inputNumbers[0] == correctNumbers[4] && inputNumbers[1] == correctNumbers[5]) {
					throwCnt++;
					headerThrows[2].sprite = headerThrowImgs[4];
					SoundController.Instance.PlaySE ("socket-insert1");
					GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemUse(3);
					FlagController.Instance.saveFlag (25, 3);
					// StartDelay closes the dialog at once. Its one-second wait has nothing after
					// it.
					StartCoroutine (StartDelay (1.0f));
				}else {
					initialSetUp ();
					break;
				}
				break;
			// A count of 3 means all throws are done, and further checks do nothing.
			case 3:
				break;
		}
		
	}

	private void initialSetUp () {
		inputNumbers[0] = 0;
		inputNumbers[1] = 0;
		inputCnt1 = 0;
		inputCnt2 = 0;
		inputNumImg.sprite = inputNumImgs[0];
		inputThrowImg.sprite = inputThrowImgs[0];
	}

	/// <summary>
	/// Only counts 0 to 2 set header images. Any other count changes throwCnt but leaves the
	/// headers as they are.
	/// </summary>
	public void setThrowCnt (int _val) {
		throwCnt = _val;
		switch (_val) {
			case 0:
				headerThrows[0].sprite = headerThrowImgs[1];
				headerThrows[1].sprite = headerThrowImgs[2];
				headerThrows[2].sprite = headerThrowImgs[4];
				break;
			case 1:
				headerThrows[0].sprite = headerThrowImgs[0];
				headerThrows[1].sprite = headerThrowImgs[3];
				headerThrows[2].sprite = headerThrowImgs[4];
				break;
			case 2:
				headerThrows[0].sprite = headerThrowImgs[0];
				headerThrows[1].sprite = headerThrowImgs[2];
				headerThrows[2].sprite = headerThrowImgs[5];
				break;
		}
	}

	public void Open () {
		this.gameObject.SetActive (true);
	}

	public void Close () {
		this.gameObject.SetActive(false);
        GameObject.Find ("GamesceneController").GetComponent<GamesceneController>().MovePlace(25);
	}

	private System.Collections.IEnumerator StartDelay (float _val) {
		Close ();
        yield return new WaitForSeconds(_val);

    }
}

/*
 * Shows an image and a text sprite for a numbered event and locks the move buttons until it is
 * dismissed. ShowDoorOpenImg picks the sprites and stores in closeMode what to do on close.
 * CloseDoorOpenImg unlocks the buttons, hides the image and acts on that mode, so the two are
 * called as a pair, show first.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainUIManager : MonoBehaviour
{
    public GameObject doorOpenImg;
    public Sprite[] doorImgs;
    public Sprite[] openTexts;
    public Image openText;

    public Button[] moveBtns;

    /// <summary>
    /// 0 does nothing on close, 1 and 3 move to places 26 and 34, and 2 erases saved prefs and
    /// returns to the title.
    /// </summary>
    private int closeMode = 0;

    public MainUIManager()
    {

    }

    public void ShowDoorOpenImg(int _val)
    {
        // Only 1, 5 and 6 set a non-zero mode. A value outside 0–6 keeps the previous mode but
        // still indexes both sprite arrays below, so each array needs an entry at that index.
        switch (_val)
        {
            case 0:
                closeMode = 0;
                break;
            case 1:
                closeMode =1;
                break;
            case 2:
                closeMode = 0;
                break;
            case 3:
                closeMode = 0;
                break;
            case 4:
                closeMode = 0;
                break;
            case 5:
                closeMode = 2;
                break;
            case 6:
                closeMode = 3;
                break;
        }
        
        doorOpenImg.GetComponent<Image>().sprite = doorImgs[_val];
        //アイテムゲットのテキストを表示
        openText.sprite = openTexts[_val];
        doorOpenImg.SetActive(true);

        //Open音を鳴らす
        SoundController.Instance.PlaySE("correct2");

        for (int i = 0; i < moveBtns.Length; i++)
        {
            moveBtns[i].enabled = false;
        }
    }

    public void CloseDoorOpenImg()
    {
        for (int i = 0; i < moveBtns.Length; i++)
        {
            moveBtns[i].enabled = true;
        }

        doorOpenImg.SetActive(false);
        if(closeMode == 1)
        {
            GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(26);
        }
        else if (closeMode == 2)
        {
            PlayerPrefs.DeleteAll();
            Application.LoadLevel("title");
        }
        else if (closeMode == 3)
        {
            Debug.Log("ok");
            GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(34);
        }
    }
}

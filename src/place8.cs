/*
 * Scene location with three tap areas, each moving to another place when FlagController flags
 * allow it. Area 0 always goes to place 29. Area 1 goes to place 30 or 36, depending on flag 30,
 * while flag 36 is still 0. Area 2 goes to place 31 while flag 31 is below 2. StartPlace only
 * activates the objects and passes the three neighbor targets to MoveBtn.
 */
using UnityEngine;

public class place8 : MonoBehaviour {
    public int placeNo;
    public GameObject placeObjects;
    public GameObject[] tapAreas;
    public GameObject[] bgDiffs;

    //移動先
    public GameObject leftMovePlaceNo;
    public GameObject centerMovePlaceNo;
    public GameObject rightMovePlaceNo;

    public void InitialSetup() {
        placeObjects.SetActive(false);
    }

    public void StartPlace() {
        placeObjects.SetActive(true);

        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlaceNo);
        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlaceNo);
        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlaceNo);
    }

    public void EndPlace() {
        placeObjects.SetActive(false);
    }

    public void doGimmick(GameObject _obj)
    {
        // Matched by name; -1 falls through to the empty default.
        int tapAreasNo = -1;
        for (int i = 0; i < tapAreas.Length; i++)
        {
            if (tapAreas[i].name == _obj.name)
            {
                tapAreasNo = i;
            }
        }
        switch (tapAreasNo)
        {
            case 0:
                gimmick1();
                break;
            case 1:
                gimmick2();
                break;
            case 2:
                gimmick3();
                break;
            default:
                break;
        }
    }

    // ＢＧＭ
    private void gimmick1()
    {
        GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(29);
    }

    // 植木
    private void gimmick2()
    {
        // Once flag 36 is non-zero, this area does nothing.
        if (FlagController.Instance.flagNo[36] == 0)
        {
            // Flag 30 of 0 leads to place 30 and 1 leads to place 36; any other value does
            // nothing.
            if (FlagController.Instance.flagNo[30] == 0)
            {
                GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(30);
            }
            else if(FlagController.Instance.flagNo[30] == 1)
            {
                GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(36);
            }
        }
    }

    // シュレッダー
    private void gimmick3()
    {
        // Values 0 and 1 allow entry; 2 or more blocks it silently.
        if (FlagController.Instance.flagNo[31] < 2)
        {
            GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(31);
        }
    }
}

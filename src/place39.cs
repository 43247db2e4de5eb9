/*
 * Scene location with one drawer. Its state is saved in FlagController at placeNo: 0 until the
 * drawer is finished and 1 after. StartPlace shows the objects, passes the three neighbor targets
 * to MoveBtn and hides the drawer image once it is finished. doGimmick maps a tapped object to its
 * tap area index by name, and area 0 runs gimmick1.
 */
using UnityEngine;

public class place39 : MonoBehaviour {
    public int placeNo;
    public GameObject placeObjects;
    public GameObject[] tapAreas;
    public GameObject[] bgDiffs;

    //移動先
    public GameObject leftMovePlaceNo;
    public GameObject centerMovePlaceNo;
    public GameObject rightMovePlaceNo;

    /// <summary>
    /// Read in StartPlace and used by gimmick1, so StartPlace must run before any tap.
    /// </summary>
    int placeFlagNo;

    public void InitialSetup() {
        placeObjects.SetActive(false);
    }

    public void StartPlace() {
        placeObjects.SetActive(true);

        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlaceNo);
        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlaceNo);
        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlaceNo);

        //背景差分の表示
        placeFlagNo = FlagController.Instance.flagNo[placeNo];
        if (placeFlagNo > 0)
        {
            bgDiffs[0].SetActive(false);
        }
    }

    public void EndPlace() {
        placeObjects.SetActive(false);
    }

    public void doGimmick(GameObject _obj)
    {
        // -1 means no name matched, and then nothing happens; duplicate names resolve to the last
        // index.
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
            default:
                break;
        }
    }

    // 引出し
    private void gimmick1()
    {
        if (placeFlagNo == 0)
        {
            if (!bgDiffs[0].activeInHierarchy)
            {
                //引き出しが開いてない
                bgDiffs[0].SetActive(true);
                return;
            }
            else
            {
                // The drawer finishes only when itemGet(8) returns true; otherwise it stays open
                // for another try.
                if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(8))
                {
                    bgDiffs[0].SetActive(false);
                    placeFlagNo = 1;
                    FlagController.Instance.saveFlag(placeNo, placeFlagNo);
                }
                
            }
        }
    }

}

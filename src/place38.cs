/*
 * Scene location with two bags that open in turn. Progress is kept in FlagController at placeNo: 0
 * means none done, 1 means the first bag is done, and 2 means both are done. StartPlace shows the
 * objects, hands the three neighbor targets to MoveBtn and hides the finished bags. doGimmick
 * routes a tap to gimmick1 by matching the tap area name. gimmick1 uses the flag read in
 * StartPlace, so StartPlace must run first.
 */
using UnityEngine;

public class place38 : MonoBehaviour {
    public int placeNo;
    public GameObject placeObjects;
    public GameObject[] tapAreas;
    public GameObject[] bgDiffs;

    //移動先
    public GameObject leftMovePlaceNo;
    public GameObject centerMovePlaceNo;
    public GameObject rightMovePlaceNo;

    /// <summary>
    /// Local copy of the saved flag; gimmick1 changes it together with saveFlag so both stay equal.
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
        if(placeFlagNo ==1)
        {
            bgDiffs[0].SetActive(false);
        }
        if (placeFlagNo == 2)
        {
            bgDiffs[0].SetActive(false);
            bgDiffs[1].SetActive(false);
        }
    }

    public void EndPlace() {
        placeObjects.SetActive(false);
    }

    public void doGimmick(GameObject _obj)
    {
        // Stays -1 when no tap area matches, which falls to the no-op default; with duplicate
        // names the last match wins.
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

    // 黒い袋
    private void gimmick1()
    {
        // At flag 0 the first tap shows the open bag, and the second tap records progress and
        // hides it.
        if (placeFlagNo == 0)
        {
            //１番目の袋
            if (!bgDiffs[0].activeInHierarchy)
            {
                //袋が開いてない
                bgDiffs[0].SetActive(true);
                return;
            }
            else
            {
                placeFlagNo = 1;
                FlagController.Instance.saveFlag(placeNo, placeFlagNo);

                bgDiffs[0].SetActive(false);
            }
        }else if (placeFlagNo == 1)
        {
            //２番目の袋
            if (!bgDiffs[1].activeInHierarchy) {

                //袋が開いてない
                bgDiffs[1].SetActive(true);
                return;
            }
            else
            {
                // The second bag completes only when itemGet(9) returns true; otherwise it stays
                // open and the next tap retries.
                if (GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(9))
                {
                    bgDiffs[1].SetActive(false);
                    placeFlagNo = 2;
                    FlagController.Instance.saveFlag(placeNo, placeFlagNo);
                }
                
            }
        }

        
    }
}

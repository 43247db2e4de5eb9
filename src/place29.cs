/*
 * Drives one place's screen. StartPlace shows its objects, wires the shared move buttons and shows
 * overlay 0 when the saved flag is above 0; InitialSetup and EndPlace hide everything. doGimmick
 * maps a tapped object to gimmick1. If the overlay is showing, gimmick1 hides it. If the overlay
 * is hidden and item 4 is selected, gimmick1 uses item 4, saves flag 1 and leaves the overlay
 * showing for good.
 */
using UnityEngine;
using UnityEngine.UI;

public class place29 : MonoBehaviour
{
    //場所No.
    public int placeNo;
    //オブジェクトグループ
    public GameObject placeObjects;
    //タップで反応するオブジェクト
    public GameObject[] tapAreas;
    //背景画像差分
    public GameObject[] bgDiffs;

    //移動ボタンタップ先no.
    public GameObject leftMovePlaceNo;
    public GameObject centerMovePlaceNo;
    public GameObject rightMovePlaceNo;

    /// <summary>
    /// Saved flag for this place: 0 until item 4 is used here, then 1.
    /// </summary>
    private int placeFlagNo;

    public void InitialSetup()
    {
        //非表示
        placeObjects.SetActive(false);
    }

    public void StartPlace()
    {
        //表示
        placeObjects.SetActive(true);

        //移動ボタンタップ先no.設定
        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlaceNo);
        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlaceNo);
        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlaceNo);

        //ギミックフラグ取得
        placeFlagNo = FlagController.Instance.flagNo[placeNo];
        if (placeFlagNo > 0)
        {
            bgDiffs[0].SetActive(true);
        }
    }

    public void EndPlace()
    {
        //非表示
        placeObjects.SetActive(false);
    }

    public void doGimmick(GameObject _obj)
    {
        int tapAreasNo = -1;

        for (int i=0; i<tapAreas.Length; i++)
        {
            if(tapAreas[i].name == _obj.name)
            {
                tapAreasNo = i;
            }
        }

        switch (tapAreasNo)
        {
            case 0: gimmick1(); break;

            default: break;
        }
    }


    //ギミックタップ
    private void gimmick1()
    {
        //未解放の時
        if (placeFlagNo == 0)
        {
            //表示されている時
            if (bgDiffs[0].activeInHierarchy)
            {
                // Hiding the overlay saves nothing, so on an unsolved place this only clears it;
                // only the item path below makes the overlay stay.
                bgDiffs[0].SetActive(false);
            }
            //鍵が未使用かつ、鍵穴が表示されていない
            else if (!bgDiffs[0].activeInHierarchy && GameObject.Find("ItemBoxes").GetComponent<ItemController>().selectedItemNo == 4)
            {
                //アイテム削除
                GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemUse(4);

                //フラグ保存
                placeFlagNo = 1;
                // Once placeFlagNo is 1, the outer check in gimmick1 fails, so later taps no
                // longer hide the overlay.
                FlagController.Instance.saveFlag(placeNo, placeFlagNo);

                //表示する
                bgDiffs[0].SetActive(true);
            }
        }
    }
}

/*
 * Runs a two-step puzzle whose saved flag takes the values 0, 1 and 2. At 0, a tap either hides
 * overlay 0 or, with item 0 selected, saves 1 and shows overlays 0 and 1. At 1, a tap that
 * collects item 3 saves 2 and hides overlay 1. StartPlace rebuilds the overlays from the saved
 * value so each visit matches the last step reached.
 */
using UnityEngine;
using UnityEngine.UI;

public class place31 : MonoBehaviour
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
    /// Holds 0 when untouched, 1 after item 0 is used and 2 after item 3 is collected; only
    /// gimmick1 and StartPlace set it.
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
        //テグス回収済
        if (placeFlagNo == 1)
        {
            // A saved 1 shows the first step's object again; only a saved 2 hides the objects.
            bgDiffs[0].SetActive(true);
        }
        //テグス2回収済 = ギミック解除、リアクションオブジェクト非表示
        if (placeFlagNo > 1)
        {
            // At 2 both overlays are hidden here, while the tap that saves 2 hides only overlay 1,
            // so overlay 0 stays visible until the place is entered again.
            bgDiffs[0].SetActive(false);
            bgDiffs[1].SetActive(false);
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
        //ギミック未解放の時
        if (placeFlagNo == 0)
        {
            // On an unsolved place, a visible overlay 0 is hidden first, so the item check needs a
            // tap made while it is hidden.
            if (bgDiffs[0].activeInHierarchy)
            {
                bgDiffs[0].SetActive(false);
            }
            //テグスが未使用かつ、テグスが表示されていない、選択済の時
            else if (!bgDiffs[0].activeInHierarchy && GameObject.Find("ItemBoxes").GetComponent<ItemController>().selectedItemNo == 0)
            {
                //フラグ保存
                placeFlagNo = 1;
                FlagController.Instance.saveFlag(placeNo, placeFlagNo);

                //表示する
                bgDiffs[0].SetActive(true);

                //表示
                bgDiffs[1].SetActive(true);

            }
        }
        //テグス1回収済
        else if(placeFlagNo == 1)
        {
            //黒ブロック回収可能の場合
            if (GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(3))
            {
                //テグス2回収済

                //フラグ保存
                placeFlagNo = 2;
                FlagController.Instance.saveFlag(placeNo, placeFlagNo);

                //デフォ背景を非表示
                bgDiffs[1].SetActive(false);

            }
        }
    }
}

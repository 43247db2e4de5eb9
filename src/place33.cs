/*
 * Runs a place with four flag states. At 0, tap area 0 hides overlay 0 or, with item 2 selected,
 * uses the item, saves 1 and shows overlay 0. At 1, the next tap shows overlay 1, saves 2 and
 * swaps tap area 0 for tap area 1. At 2, tap area 1 opens gimmickDialog. StartPlace replays this
 * from the saved flag, and a saved 3 hides both tap areas.
 */
using UnityEngine;
using UnityEngine.UI;

public class place33 : MonoBehaviour
{
    //場所No.
    public int placeNo;
    //オブジェクトグループ
    public GameObject placeObjects;
    //タップで反応するオブジェクト
    public GameObject[] tapAreas;
    //背景画像差分  0、操作前 1、操作済2、手帳拡大
    public GameObject[] bgDiffs;

    //移動ボタンタップ先no.
    public GameObject leftMovePlaceNo;
    public GameObject centerMovePlaceNo;
    public GameObject rightMovePlaceNo;

    private int placeFlagNo;

    public GameObject gimmickDialog;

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
        // Tap area 1 is usable only from flag 2 onward; below that it is switched off here, and
        // gimmick2 also rechecks the flag.
        if (placeFlagNo < 2 && tapAreas[1].activeInHierarchy)
        {
            tapAreas[1].SetActive(false);
        }
        if (placeFlagNo == 1)
        {
            bgDiffs[0].SetActive(true);
        }
        else if (placeFlagNo == 2)
        {
            bgDiffs[1].SetActive(true);
            tapAreas[0].SetActive(false);
            tapAreas[1].SetActive(true);
        }else if (placeFlagNo == 3)
        {
            bgDiffs[1].SetActive(true);
            tapAreas[0].SetActive(false);
            tapAreas[1].SetActive(false);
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

        //分岐
        switch (tapAreasNo)
        {
            case 0: gimmick1(); break;
            case 1: gimmick2(); break;

            default: break;
        }
    }


    //数字タップ
    private void gimmick1()
    {
        //未解放の時
        if (placeFlagNo == 0)
        {
            //表示されている時
            if (bgDiffs[0].activeInHierarchy)
            {
                bgDiffs[0].SetActive(false);
            }
            //アイテム未使用かつ、アイテムが表示されていない
            else if (!bgDiffs[0].activeInHierarchy && GameObject.Find("ItemBoxes").GetComponent<ItemController>().selectedItemNo == 2)
            {
                //サウンド再生
                SoundController.Instance.PlaySE("key-in1");

                //アイテム削除
                GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemUse(2);

                //フラグ保存
                placeFlagNo = 1;
                FlagController.Instance.saveFlag(placeNo, placeFlagNo);

                //表示する
                bgDiffs[0].SetActive(true);

            }
        }
        //1回回収済
        else if (placeFlagNo == 1)
        {
            //表示
            if (!bgDiffs[1].activeInHierarchy)
            {
                bgDiffs[1].SetActive(true);
            }

            //フラグ保存
            placeFlagNo = 2;
            FlagController.Instance.saveFlag(placeNo, placeFlagNo);

            //当たり判定操作
            tapAreas[0].SetActive(false);
            tapAreas[1].SetActive(true);

        }
    }

    private void gimmick2(){
        // Only exactly 2 opens the dialog; at 3 StartPlace also switches this area off.
        if (placeFlagNo == 2)
        {
            gimmickDialog.SetActive(true);
        }
    }
}

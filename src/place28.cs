/*
 * Runs one place's screen as a single item puzzle. InitialSetup and EndPlace hide the place's
 * objects. StartPlace shows them, points the shared move buttons at this place's neighbours and
 * restores the overlays from the saved flag. A tap goes through doGimmick to gimmick1. While the
 * place is unsolved, gimmick1 either hides overlay 0 or, with item 1 selected, uses the item,
 * saves flag 1 and shows both overlays and door-open image 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class place28 : MonoBehaviour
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
    /// Cached copy of this place's saved flag: 0 means unsolved and any value above 0 means the
    /// item was used. It is reloaded on every StartPlace and set by gimmick1.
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
        // StartPlace only turns overlays on, never off, so a solved place shows both overlays on
        // every visit.
        if (placeFlagNo > 0)
        {
            bgDiffs[0].SetActive(true);
            bgDiffs[1].SetActive(true);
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

        // The loop has no break, so if two tap areas share a name, the last one wins; when no name
        // matches, the index stays -1 and the default case does nothing.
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


    //ドアタグタップ
    private void gimmick1()
    {
        //未解放の時
        if (placeFlagNo == 0)
        {
            //表示されている時
            if (bgDiffs[0].activeInHierarchy)
            {
                // On an unsolved place, a visible overlay 0 is hidden first, so the item is
                // checked only on a tap made while the overlay is hidden.
                bgDiffs[0].SetActive(false);
            }
            //鍵が未使用かつ、テグス選択済み
            else if (!bgDiffs[0].activeInHierarchy && GameObject.Find("ItemBoxes").GetComponent<ItemController>().selectedItemNo == 1)
            {
                //効果音再生
                SoundController.Instance.PlaySE("go-piece1");

                //アイテム削除
                GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemUse(1);

                //フラグ保存
                placeFlagNo = 1;
                // StartPlace reads this saved value on the next visit, so it decides whether the
                // overlays come back.
                FlagController.Instance.saveFlag(placeNo, placeFlagNo);

                //表示する
                bgDiffs[0].SetActive(true);

                //Door開くボタンを表示
                GameObject.Find("MainUI").GetComponent<MainUIManager>().ShowDoorOpenImg(0);

                //fix背景を表示
                bgDiffs[1].SetActive(true);
            }
        }
    }
}

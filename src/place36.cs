/*
 * Runs a place with one collectible and one jump. Tap area 0 calls gimmick1, which, while the flag
 * is 0 and itemGet(5) succeeds, hides the default overlay and saves flag 1. Tap area 1 always
 * moves to place 29 through GamesceneController. StartPlace hides overlay 0 again whenever the
 * saved flag is above 0, so a collected item stays gone.
 */
using UnityEngine;
using UnityEngine.UI;

public class place36 : MonoBehaviour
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
    /// 0 until item 5 is collected here, then 1.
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
        if (placeFlagNo > 0 && bgDiffs[0].activeInHierarchy)
        {
            bgDiffs[0].SetActive(false);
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

        for (int i = 0; i < tapAreas.Length; i++)
        {
            if (tapAreas[i].name == _obj.name)
            {
                tapAreasNo = i;
            }
        }

        switch (tapAreasNo)
        {
            case 0: gimmick1(); break;
            case 1: gimmick2(); break;

            default: break;
        }
    }


    //説明書回収
    private void gimmick1()
    {
        //未回収の時
        if (placeFlagNo == 0 && GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(5))
        {
            //デフォ画像
            if (bgDiffs[0].activeInHierarchy)
            {
                bgDiffs[0].SetActive(false);
            }

            //フラグ保存
            placeFlagNo = 1;
            FlagController.Instance.saveFlag(placeNo, placeFlagNo);
        }
    }

    //TVタップ
    private void gimmick2()
    {
        //PlaceNo29へ移動
        GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(29);
    }
}

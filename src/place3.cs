/*
 * Runs a hub place whose taps mostly jump to other places through GamesceneController.MovePlace,
 * some of them gated by flags those places save. StartPlace shows the objects and wires the move
 * buttons. It then rebuilds the overlays from this place's own flag and from the flags of places
 * 27, 28 and 33. gimmick5 collects item 4 from the pot overlay and saves this place's flag so the
 * pot stays hidden afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class place3 : MonoBehaviour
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

        //デフォの植木鉢を削除
        if (placeFlagNo > 0 && bgDiffs[4].activeInHierarchy)
        {
            bgDiffs[4].SetActive(false);
        }

        //使用中の植木鉢を表示（28で鍵を使っている場合）
        if(FlagController.Instance.flagNo[28]>0 && !bgDiffs[5].activeInHierarchy)
        {
            bgDiffs[5].SetActive(true);
        }

        //数字ボタンクリア済の時、データ入力画面表示に切り替え
        if (FlagController.Instance.flagNo[33] == 3)
        {
            //数字ボタン表示を非表示
            if (bgDiffs[1].activeInHierarchy)
            {
                bgDiffs[1].SetActive(false);
            }

            //データ入力画面を表示
            if (!bgDiffs[2].activeInHierarchy)
            {
                bgDiffs[2].SetActive(true);
            }

            //PassCodeを表示
            if (!bgDiffs[3].activeInHierarchy)
            {
                bgDiffs[3].SetActive(true);
            }
        }

        //パーツ回収済の場合、黒ブロックをストレージ奥に戻す
        if (FlagController.Instance.flagNo[27] >0)
        {
            if(bgDiffs[2].activeInHierarchy)
            {
                bgDiffs[2].SetActive(false);
            }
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

        // Names are compared by value; the last matching area wins, and -1 falls through to the
        // default case.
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
            case 1: gimmick2(); break;
            case 2: gimmick3(); break;
            case 3: gimmick4(); break;
            case 4: gimmick5(); break;

            default: break;
        }
    }


    //ベッド下タップ
    private void gimmick1()
    {
        //カギ未回収の時
        if(FlagController.Instance.flagNo[26]==0)
        {
            GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(26);
        }
    }


    //本棚部分タップ
    private void gimmick2()
    {
        //数字ボタンクリア済の時
        if(FlagController.Instance.flagNo[33]==3)
        {
            // The bookshelf opens place 27 only after place 33's flag reaches exactly 3, the same
            // condition StartPlace uses to show the data screen.
            GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(27);
        }
    }


    //ランプタップ
    private void gimmick3()
    {
        GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(28);
    }
    

    //建造物タップ
    private void gimmick4()
    {
        GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(37);
    }
    

    //植木鉢タップ
    private void gimmick5()
    {
        //表示されており、かつ、鍵アイテムを回収できれば
        if (bgDiffs[4].activeInHierarchy &&  GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(4 ))
        {
            //フラグ保存
            FlagController.Instance.saveFlag(placeNo, 1);

            //デフォの植木鉢を非表示
            if (bgDiffs[4].activeInHierarchy)
            {
                bgDiffs[4].SetActive(false);
            }
        }
    }
}

/*
 * Shows one place whose only state comes from place 34's saved flag: overlay 0 is shown when that
 * flag is above 0 and hidden otherwise. StartPlace applies this on every visit and also wires the
 * move buttons. The tap handler routes tap area 0 to gimmick1, which has no effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class place35 : MonoBehaviour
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

        //placeNo34をクリアしている場合フタ部分を表示
        if (FlagController.Instance.flagNo[34] > 0)
        {
            // The state checks only skip SetActive when the overlay already shows as wanted.
            if (!bgDiffs[0].activeInHierarchy)
            {
                bgDiffs[0].SetActive(true);
            }
        }
        //placeNo34をクリアしていない場合フタ部分を非表示
        else
        {
            if (bgDiffs[0].activeInHierarchy)
            {
                bgDiffs[0].SetActive(false);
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

        // Names are compared by value; the last match wins, and -1 leads to the default case.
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
        //何もしない
    }
}

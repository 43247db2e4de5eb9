/*
 * Shows one place and, while its saved flag is 0, opens gimmickDialog when tap area 0 is hit.
 * StartPlace wires the move buttons and reads the flag; InitialSetup and EndPlace hide the
 * objects. Nothing in this class closes the dialog or changes the flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class place32 : MonoBehaviour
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
    /// Read once per StartPlace; any value above 0 stops gimmick1 from opening the dialog.
    /// </summary>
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
            // The dialog is only activated here, so another tap while it is open sets it active
            // again with no other effect.
            gimmickDialog.SetActive(true);
        }
    }
}

/*
 * Runs a four-digit combination lock. Each of tap areas 0 to 3 advances its own digit from 0 to 9
 * and back to 0, and swaps that digit's overlay sprite from numPlates. After each tap, all digits
 * are compared with correctNum. When every digit matches while the place is unsolved, it saves
 * flag 1, plays a sound and moves to place 36 after one second through a coroutine. StartPlace
 * reloads the flag but not the digits, so entered digits stay in inputNum between visits while
 * this component exists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class place30 : MonoBehaviour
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

    /// <summary>
    /// Expected digit for each position, set in the inspector; the check reads inputNum at the same
    /// index, so it must have no more than four entries.
    /// </summary>
    public int[] correctNum;        //正解
    /// <summary>
    /// Current digits, one per tap area, each kept within 0 to 9 by gimmick1.
    /// </summary>
    private int[] inputNum = new int[4]{0,0,0,0};        //入力中の数字

    /// <summary>
    /// Indexed directly by a digit, so it needs ten sprites, for indexes 0 to 9.
    /// </summary>
    public Sprite[] numPlates;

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

        for (int i = 0; i < tapAreas.Length; i++)
        {
            if (tapAreas[i].name == _obj.name)
            {
                tapAreasNo = i;
            }
        }

        switch (tapAreasNo)
        {
            case 0: gimmick1(0); break;
            case 1: gimmick1(1); break;
            case 2: gimmick1(2); break;
            case 3: gimmick1(3); break;

            default: break;
        }
    }

    //番号タグ
    private void gimmick1(int _val)
    {
        //未解放の時
        if (placeFlagNo == 0)
        {
            int clearCnt = 0;

            //サウンド再生
            SoundController.Instance.PlaySE("key-in1");

            //入力済の数字取得
            if (inputNum[_val] > 8)
            {
                inputNum[_val] = 0;
            }
            else
            {
                inputNum[_val]++;
            }

            //表示変更
            bgDiffs[_val].GetComponent<SpriteRenderer>().sprite = numPlates[inputNum[_val]];

            //クリアチェック
            for (int i=0; i < correctNum.Length; i++)
            {
                if(inputNum[i] == correctNum[i])
                {
                    clearCnt++;
                }
            }

            //すべてクリアした場合（各行が一致）
            if (clearCnt == inputNum.Length)
            {
                //フラグ変更
                placeFlagNo = 1;

                //フラグ保存
                FlagController.Instance.saveFlag(placeNo, placeFlagNo);

                //効果音再生
                SoundController.Instance.PlaySE("correct2");

                //ディレイ
                StartCoroutine(StartDelay(1f));
            }
        }
    }

    private IEnumerator StartDelay(float _val)
    {
        yield return new WaitForSeconds(_val);

        //ギミック画面に戻る
        GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(36);
    }
}

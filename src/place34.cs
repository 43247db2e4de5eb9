/*
 * Runs an eight-step pour puzzle. Tap area 0 records a 2 with the cold sprite and tap area 1
 * records a 1 with the hot sprite, filling inputNumbers and inputNumImgs in order. Each tap shows
 * a reaction overlay, plays a fading sound and starts StartDelay, which blocks both tap areas for
 * one second, clears the overlays and re-enables the areas. After the eighth entry, StartDelay
 * calls checkNumbers. A full match with correctNumbers saves flag 1, disables the tap areas and
 * later shows door-open image 6. A mismatch plays an error sound and clears the marks. Either way,
 * the counter and stored values reset.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class place34 : MonoBehaviour
{
    //場所No.
    public int placeNo;
    //オブジェクトグループ
    public GameObject placeObjects;
    //タップで反応するオブジェクト
    public GameObject[] tapAreas;
    //背景画像差分0 入れる 1 出す
    public GameObject[] bgDiffs;

    //移動ボタンタップ先no.
    public GameObject leftMovePlaceNo;
    public GameObject centerMovePlaceNo;
    public GameObject rightMovePlaceNo;

    private int placeFlagNo;

    /// <summary>
    /// Eight expected values, each 1 or 2, compared index by index with inputNumbers.
    /// </summary>
    public int[] correctNumbers;        //正解



    /// <summary>
    /// Next slot to fill in inputNumbers and inputNumImgs; it runs from 0 to 8 and is reset to 0
    /// after each check.
    /// </summary>
    private int inputCnt=0;              //入力数
    [SerializeField]
    private int[] inputNumbers = new int[8] { 0, 0, 0, 0 ,0,0,0,0};        //入力中の数字

    public Sprite imgHot;         //熱湯の画像
    public Sprite imgCold;         //冷水の画像

    public GameObject[] inputNumImgs;               //入力番号のあたりに表示する温度画像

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

        //初期化 とりあえずリアクションオブジェクトを非表示
        bgDiffs[0].SetActive(false);
        bgDiffs[1].SetActive(false);

        //未解放の場合
        if(placeFlagNo == 0)
        {
            //数値、猶予を初期化
            for (int i = 0; i < inputNumbers.Length; i++)
            {
                inputNumbers[i] = 0;
                inputNumImgs[i].SetActive(false);
            }
            inputCnt = 0;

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
            case 0:
                //リアクションオブジェクト  
                if (!bgDiffs[0].activeInHierarchy)
                {
                    bgDiffs[0].SetActive(true);
                }
                // Area 0 passes 2, which gimmick1 pairs with the cold sprite; area 1 passes 1,
                // which gets the hot sprite.
                gimmick1(2); break;
            case 1:
                //リアクションオブジェクト  
                if (!bgDiffs[1].activeInHierarchy)
                {
                    bgDiffs[1].SetActive(true);
                }
                gimmick1(1); break;

            default: break;
        }
    }


    //数値タップ
    private void gimmick1(int _val)
    {


        //未解放の時
        if (placeFlagNo == 0)
        {
            //入力された値を記録
            inputNumbers[inputCnt] = _val;
            // Any value other than 1 or 2 keeps whatever sprite the mark already had.
            if(_val == 1)
            {
                //熱湯表示
                inputNumImgs[inputCnt].GetComponent<SpriteRenderer>().sprite = imgHot;
            }
            else if(_val == 2)
            {
                //冷水表示
                inputNumImgs[inputCnt].GetComponent<SpriteRenderer>().sprite = imgCold;
            }
            inputNumImgs[inputCnt].SetActive(true);
            //入力数カウント
            inputCnt++;

            Debug.Log(_val);

            //サウンド再生
            SoundController.Instance.FadeOutSE("bath-addwater1",1.0f);

            //猶予設定
            StartCoroutine(StartDelay(1f));
        }
    }

    //入力数が8に達した際に正解判定
    private void checkNumbers()
    {
        int clearCnt = 0;

        for (int i=0; i < inputNumbers.Length; i++)
        {
            //入力された値と正解が一致した場合
            if(inputNumbers[i] == correctNumbers[i])
            {
                clearCnt++;
            }
        }
        
        //すべてクリアした場合
        if (clearCnt == 8)
        {
            //フラグ保存
            placeFlagNo = 1;
            FlagController.Instance.saveFlag(placeNo, placeFlagNo);

            //当たり判定停止
            tapAreas[0].SetActive(false);
            tapAreas[1].SetActive(false);

            //クリア時ディレイ
            StartCoroutine(ClearDelay(1f));
        }else
        //一つでも違えば
        {
            //効果音再生
            SoundController.Instance.PlaySE("incorrect2");

            //数値、猶予を初期化
            for (int i = 0; i < inputNumbers.Length; i++)
            {
                inputNumbers[i] = 0;
                inputNumImgs[i].SetActive(false);
            }
        }
    }


    private IEnumerator StartDelay(float _val)
    {
        //当たり判定停止
        tapAreas[0].SetActive(false);
        tapAreas[1].SetActive(false);

        //ディレイ
        yield return new WaitForSeconds(_val);

        //リアクションオブジェクトを非表示//
        bgDiffs[0].SetActive(false);
        bgDiffs[1].SetActive(false);

        //タップ判定再開
        tapAreas[0].SetActive(true);
        tapAreas[1].SetActive(true);

        //入力された回数が8回に達したら
        if (inputCnt == 8)
        {
            Debug.Log("check");
            checkNumbers();
            //初期化 数値、猶予を初期化
            inputCnt = 0;
            for (int i = 0; i < inputNumbers.Length; i++)
            {
                inputNumbers[i] = 0;
            }
        }
    }

    private IEnumerator ClearDelay(float _val)
    {
        yield return new WaitForSeconds(_val);
        //新しいギミック用Door開くボタンを表示
        //ギミック画面の変化はこちら
        GameObject.Find("MainUI").GetComponent<MainUIManager>().ShowDoorOpenImg(6);
    }

}

/*
 * Scene location that shows or hides bgDiffs[0] from FlagController flag 15 each time it is
 * entered. Like the other places, StartPlace also activates the objects and gives MoveBtn the
 * three neighbor targets, and doGimmick finds the tapped area by matching names.
 */
using UnityEngine;

public class place40 : MonoBehaviour {
    public int placeNo;
    public GameObject placeObjects;
    public GameObject[] tapAreas;
    public GameObject[] bgDiffs;

    //移動先
    public GameObject leftMovePlaceNo;
    public GameObject centerMovePlaceNo;
    public GameObject rightMovePlaceNo;

    public void InitialSetup() {
        placeObjects.SetActive(false);
    }

    public void StartPlace() {
        placeObjects.SetActive(true);

        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlaceNo);
        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlaceNo);
        GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlaceNo);

        // Only exactly 1 shows it; 0, 2 or any other value hides it, so an image left active from
        // an earlier visit is turned off.
        if (FlagController.Instance.flagNo[15] == 1)
        {
            if (!bgDiffs[0].activeInHierarchy)
            {
                //ステンドグラス表示
                bgDiffs[0].SetActive(true);
            }
        }
        else
        {
            if (bgDiffs[0].activeInHierarchy)
            {
                bgDiffs[0].SetActive(false);
            }
        }
    }

    public void EndPlace() {
        placeObjects.SetActive(false);
    }

    public void doGimmick(GameObject _obj)
    {
        // -1 when no area matches, and then the default case does nothing.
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
            case 0:
                gimmick1();
                break;
            default:
                break;
        }
    }

    // モニュメント
    private void gimmick1()
    {
        
    }
}

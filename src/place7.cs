/*
 * Scene location with one tap area, a door that always leads to place 0 with no flag check.
 * StartPlace activates the objects and gives MoveBtn the three neighbor targets; bgDiffs is never
 * read here.
 */
using UnityEngine;

public class place7 : MonoBehaviour {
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
    }

    public void EndPlace() {
        placeObjects.SetActive(false);
    }

    public void doGimmick(GameObject _obj)
    {
        // Index of the tapped area, found by comparing GameObject names; it stays -1 when none
        // matches, and the last match wins on duplicates.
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

    // ドア
    private void gimmick1()
    {
        GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(0);

    }
}

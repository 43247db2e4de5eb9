/*
 * Scene location whose tap area 0 is a door gated by FlagController flag 28. StartPlace shows the
 * objects, gives MoveBtn the three neighbor targets and hides bgDiffs[0] once the flag is above
 * zero. doGimmick finds the tapped area by its name.
 */
using UnityEngine;

public class place4 : MonoBehaviour {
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

        // The image is only hidden here, on entering, so a flag set while the player is already
        // here takes effect on the next visit.
        if (FlagController.Instance.flagNo[28] > 0 && bgDiffs[0].activeInHierarchy)
        {
            bgDiffs[0].SetActive(false);
        }
    }

    public void EndPlace() {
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
            case 0:
                gimmick1();
                break;
            default:
                break;
        }
    }

    // 左のドア
    private void gimmick1()
    {
        // Any value above zero leads to place 8; zero plays the locked sound.
        if (FlagController.Instance.flagNo[28] > 0)
        {
            GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(8);
        }
        else
        {
            SoundController.Instance.PlaySE("donotopen1");
        }


    }
}

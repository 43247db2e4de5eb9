/*
 * Runs a two-tap sequence on area 0 whose progress is the flag at placeNo. The first tap shows
 * bgDiffs[0] and saves 1, and a tap on which itemGet(2) returns true hides it and saves 2.
 * StartPlace turns a saved 1 back to 0 in memory only, so after re-entry the first tap must reveal
 * the object again before the item can be taken.
 */
using UnityEngine;

public class place22 : MonoBehaviour
{
	public int placeNo;
	public GameObject placeObjects;
	public GameObject[] tapAreas;
	public GameObject[] bgDiffs;
    public GameObject leftMovePlaceNo;
	public GameObject centerMovePlaceNo;
	public GameObject rightMovePlaceNo;
	
	private int placeFlagNo;

    public void InitialSetup(){
	placeObjects.SetActive(false);
	}
	
	public void StartPlace(){
		placeObjects.SetActive(true);
		
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlaceNo);
		
		placeFlagNo = FlagController.Instance.flagNo[placeNo];
		
		if(placeFlagNo == 1){
			placeFlagNo = 0;
		}
		
	}
	
	public void EndPlace(){
		placeObjects.SetActive(false);
	}
	
	public void doGimmick(GameObject _obj){
		int tapAreasNo = -1;
		for(int i=0; i<tapAreas.Length ; i++){
			
			if(tapAreas[i].name == _obj.name){
				tapAreasNo = i;
			}
		}
		
		switch(tapAreasNo){
			case 0:gimmick1();
			break;
			
		}
	}
	
	private void gimmick1(){
		if(placeFlagNo == 0){
			if(bgDiffs[0].activeInHierarchy == false){
				bgDiffs[0].SetActive(true);
			}
			
			// Unlike the item step, this save does not depend on bgDiffs[0] having been inactive.
			placeFlagNo = 1;
			FlagController.Instance.saveFlag(placeNo,placeFlagNo);
			
			return;
		}
		
		if(placeFlagNo == 1){
			if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(2)){
				if(bgDiffs[0].activeInHierarchy == true){
					bgDiffs[0].SetActive(false);
				}
				
				placeFlagNo = 2;
				FlagController.Instance.saveFlag(placeNo,placeFlagNo);
			}
		}
		
		
	}
	
}

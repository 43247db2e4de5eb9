/*
 * Steps a location through three saved states held in the flag at placeNo, which StartPlace caches
 * in placeFlagNo. The first tap on area 0 reveals bgDiffs[0] and saves 1. A later tap, once
 * itemGet(0) returns true, hides it and saves 2, after which taps do nothing.
 */
using UnityEngine;

public class place20 : MonoBehaviour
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
		
		// A saved 1 shows the revealed object again, so the next tap takes the item.
		if(placeFlagNo == 1){
		bgDiffs[0].SetActive(true);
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
		// StartPlace must run first, because this method reads the cached placeFlagNo and not the
		// saved flag.
		if(placeFlagNo == 0){
			// If bgDiffs[0] is already active the flag stays 0, but the return still keeps this
			// tap from also trying to take the item.
			if(bgDiffs[0].activeInHierarchy == false){
				bgDiffs[0].SetActive(true);
				
				placeFlagNo = 1;
				FlagController.Instance.saveFlag(placeNo,placeFlagNo);
			}
			
			return;
		}
		
		if(placeFlagNo == 1){
			if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(0)){
				bgDiffs[0].SetActive(false);
				
				placeFlagNo = 2;
				FlagController.Instance.saveFlag(placeNo,placeFlagNo);
			}
		}
		
	}
	
}

/*
 * Tracks a single state change for one location in the flag at placeNo, which StartPlace loads
 * into placeFlagNo and uses to reactivate bgDiffs[0]. Tapping area 0 while the flag is 0 calls
 * itemGet(1). On true it shows bgDiffs[0] and saves 1; on false nothing changes, so the tap can be
 * repeated.
 */
using UnityEngine;

public class place21 : MonoBehaviour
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
		if(placeFlagNo > 0){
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
		// Once the flag is 1 this branch is skipped, so the item cannot be taken twice.
		if(placeFlagNo == 0){
			if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(1)){
				bgDiffs[0].SetActive(true);
				
				placeFlagNo = 1;
				FlagController.Instance.saveFlag(placeNo,placeFlagNo);
			}
		}
			
	}
	
}

/*
 * Drives a location through six saved stages kept in the flag at placeNo and cached in
 * placeFlagNo. StartPlace redraws the backdrop for each stage: stages 0 to 3 show that many of
 * bgDiffs[0..2], stage 4 hides them and shows bgDiffs[3] and bgDiffs[4], and stage 5 keeps only
 * bgDiffs[3]. Below stage 3, tapping area 0 with item 3 selected opens gimmickDialog with the
 * current stage as its throw count. Stage 3 advances to 4, and stage 4 advances to 5 when
 * itemGet(10) returns true.
 */
using UnityEngine;

public class place25 : MonoBehaviour
{
	public int placeNo;
	public GameObject placeObjects;
	public GameObject[] tapAreas;
	public GameObject[] bgDiffs;
    public GameObject leftMovePlaceNo;
	public GameObject centerMovePlaceNo;
	public GameObject rightMovePlaceNo;
	
	private int placeFlagNo;
	
	public GameObject gimmickDialog;

    public void InitialSetup(){
	placeObjects.SetActive(false);
	}
	
	public void StartPlace(){
		placeObjects.SetActive(true);
		
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlaceNo);
		
		placeFlagNo = FlagController.Instance.flagNo[placeNo];
		// A flag above 5 matches no case and leaves every backdrop as it already was.
		switch(placeFlagNo){
			case 0:
			for(int i=0 ; i<3 ; i++){
				bgDiffs[i].SetActive(false);
			}
			break;
			case 1:
			bgDiffs[0].SetActive(true);
			bgDiffs[1].SetActive(false);
			bgDiffs[2].SetActive(false);
			break;
			case 2:
			bgDiffs[0].SetActive(true);
			bgDiffs[1].SetActive(true);
			bgDiffs[2].SetActive(false);
			break;
			case 3:
			bgDiffs[0].SetActive(true);
			bgDiffs[1].SetActive(true);
			bgDiffs[2].SetActive(true);
			break;
			
			case 4:
			for(int i=0 ; i<3 ; i++){
				bgDiffs[i].SetActive(false);
			}
			if(bgDiffs[3].activeInHierarchy == false){
				bgDiffs[3].SetActive(true);
			}
			if(bgDiffs[4].activeInHierarchy == false){
				bgDiffs[4].SetActive(true);
			}
			break;
			
		
			case 5:
			bgDiffs[3].SetActive(true);
			if(bgDiffs[4].activeInHierarchy == true){
				bgDiffs[4].SetActive(false);
			}
			break;
			
			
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
		if(placeFlagNo < 3){
			if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().selectedItemNo == 3){
				// The dialog receives placeFlagNo before it is shown, so at stage 2 it starts from
				// 2; this class never raises stages 0 to 2 itself.
				gimmickDialog.GetComponent<DartsDialogManager>().setThrowCnt(placeFlagNo);
				gimmickDialog.SetActive(true);
			}
			
		}else if(placeFlagNo == 3){
				if(!bgDiffs[3].activeInHierarchy){
				bgDiffs[3].SetActive(true);
				bgDiffs[4].SetActive(true);
				}
				placeFlagNo = 4;
				FlagController.Instance.saveFlag(placeNo,placeFlagNo);
			
		}else if(placeFlagNo == 4 && GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(10)){
			bgDiffs[4].SetActive(false);
			
			placeFlagNo = 5;
			FlagController.Instance.saveFlag(placeNo,placeFlagNo);
			
		}
		
	}
	
}

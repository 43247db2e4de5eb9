/*
 * Runs a location whose progress is the saved flag at placeNo, which StartPlace caches in
 * placeFlagNo so that taps read the value from the last entry. Tap area 0 takes item 7 once and
 * moves the flag from 0 to 1. Tap area 1, with item 10 selected, uses that item and sets the flag
 * to 2.
 */
using UnityEngine;

public class place19 : MonoBehaviour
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
			if(bgDiffs[0].activeInHierarchy){
				bgDiffs[0].SetActive(false);
			}
		}
		
		// Within this class a flag of 2 comes only from gimmick2, so entering again after that
		// step deletes every PlayerPrefs key and loads the title scene, after the move buttons
		// have already been set.
		if(placeFlagNo==2){
			PlayerPrefs.DeleteAll();
			Application.LoadLevel("title");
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
			
			case 1:gimmick2();
			break;
			
			
		}
	}
	
	private void gimmick1(){
		if(placeFlagNo == 0){
			// The backdrop change and the saved flag happen only when itemGet(7) returns true, so
			// a pick-up that fails can be tried again on a later tap.
			if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(7)){
				if(bgDiffs[0].activeInHierarchy){
					bgDiffs[0].SetActive(false);
				}
				
				placeFlagNo = 1;
				FlagController.Instance.saveFlag(placeNo,placeFlagNo);
				
			}
			
		}
	}
	
	private void gimmick2(){
		if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().selectedItemNo == 10){
			GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemUse(10);
			
			SoundController.Instance.PlaySE("soundlogo36");
			
			tapAreas[1].SetActive(false);
			
			//施錠しているか施錠解除済みかを知るフラグを2にしておく。
			placeFlagNo =2;
			FlagController.Instance.saveFlag(placeNo,placeFlagNo);
			
			GameObject.Find("MainUI").GetComponent<MainUIManager>().ShowDoorOpenImg(5);
			
		}else {
			//意味のない物を使用したので音を鳴らす
			SoundController.Instance.PlaySE("donotopen1");
		}
	}
	
}

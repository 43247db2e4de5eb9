/*
 * Runs a three-piece placement puzzle in which each piece has its own saved flag (100, 101 and
 * 102), plus a stage flag at placeNo cached in placeFlagNo. StartPlace redraws placed pieces from
 * flags 100 to 102 and chooses bgDiffs[3] and bgDiffs[4] from the stage: stage 1 shows both, and
 * any stage above 1 shows only bgDiffs[3]. Tapping area 0 at stage 0 places whichever piece
 * matches the selected item and calls checkComplete, which moves the stage to 1 once all three
 * flags are set. Tapping area 1 at stage 1 takes item 3 and advances to stage 2.
 */
using UnityEngine;

public class place23 : MonoBehaviour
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
		
		if(FlagController.Instance.flagNo[100] > 0){
			if(bgDiffs[0].activeInHierarchy == false){
				bgDiffs[0].SetActive(true);
		}
		}
		if(FlagController.Instance.flagNo[101] > 0){
			if(bgDiffs[1].activeInHierarchy == false){
				bgDiffs[1].SetActive(true);
			}
			
		}
		if(FlagController.Instance.flagNo[102] > 0){
			if(bgDiffs[2].activeInHierarchy == false){
				bgDiffs[2].SetActive(true);
			}
			
		}
		if(placeFlagNo == 1){			
				bgDiffs[3].SetActive(true);
				bgDiffs[4].SetActive(true);
		}else if(placeFlagNo > 1){			
				bgDiffs[3].SetActive(true);
				bgDiffs[4].SetActive(false);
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
		Debug.Log(placeFlagNo);
		
		// The three checks are independent and all run on the same tap. Each one places its piece
		// only if its bgDiffs slot is inactive and the selected item equals 7, 6 or 5
		// respectively.
		if(placeFlagNo == 0){
			
			if(bgDiffs[0].activeInHierarchy == false){
				if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().selectedItemNo == 7){
					SoundController.Instance.PlaySE("go-piece1");
					GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemUse(7);
					bgDiffs[0].SetActive(true);
					
					FlagController.Instance.saveFlag(100,1);
					
					checkComplete();
				}
				
			}
			
			if(bgDiffs[1].activeInHierarchy == false){
				if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().selectedItemNo == 6){
					SoundController.Instance.PlaySE("go-piece1");
					GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemUse(6);
					bgDiffs[1].SetActive(true);
					
					FlagController.Instance.saveFlag(101,1);
					
					checkComplete();
				}
			}
			
			if(bgDiffs[2].activeInHierarchy == false){
				if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().selectedItemNo == 5){
					SoundController.Instance.PlaySE("go-piece1");
					GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemUse(5);
					bgDiffs[2].SetActive(true);
					
					FlagController.Instance.saveFlag(102,1);
					
					checkComplete();
				}
			}
			
		}
	}
	
	private void gimmick2(){
		if(placeFlagNo == 1 ){
			// Stage 2 is saved only when itemGet(3) returns true; otherwise the stage stays at 1
			// and the tap can be repeated.
			if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(3)){
				placeFlagNo = 2;
				FlagController.Instance.saveFlag(placeNo,placeFlagNo);
				bgDiffs[4].SetActive(false);
			}
		}
	}
	
	private void checkComplete(){
		
		// The count reads the saved flags rather than the active backdrops, so pieces placed on
		// earlier visits also count. For example, flags 100 and 102 set earlier plus 101 set now
		// gives 3, which opens the stage.
		int clearCnt = 0;
			if(FlagController.Instance.flagNo[100] > 0){
				clearCnt++;
			}
			if(FlagController.Instance.flagNo[101] > 0){
				clearCnt++;
			}
			if(FlagController.Instance.flagNo[102] > 0){
				clearCnt++;
			}

			
			if(clearCnt == 3){
				placeFlagNo = 1;
				FlagController.Instance.saveFlag(placeNo,placeFlagNo);
				
				if(bgDiffs[3].activeInHierarchy == false){
					bgDiffs[3].SetActive(true);
				}
				if(bgDiffs[4].activeInHierarchy == false){
					bgDiffs[4].SetActive(true);
				}
				
				GameObject.Find("MainUI").GetComponent<MainUIManager>().ShowDoorOpenImg(2);
							
			}

		
	}
	
}

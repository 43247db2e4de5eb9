/*
 * Lets the player take one item from a location once, with the outcome saved in the flag at
 * placeNo. StartPlace caches that flag in placeFlagNo and hides bgDiffs[0] if the flag is above 0.
 * Tapping area 0 while the flag is 0 calls itemGet(6), and only when that returns true does it
 * save 1 and hide bgDiffs[0].
 */
using UnityEngine;

public class place27 : MonoBehaviour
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
			if(bgDiffs[0].activeInHierarchy == true){
				bgDiffs[0].SetActive(false);
			}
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
			if(GameObject.Find("ItemBoxes").GetComponent<ItemController>().itemGet(6)){
				// The flag is saved before the backdrop changes, and afterwards the flag check
				// stops further taps from calling itemGet again.
				placeFlagNo = 1;
				FlagController.Instance.saveFlag(placeNo,placeFlagNo);
				
				bgDiffs[0].SetActive(false);
			}
		}
	}
	
}

/*
 * Opens a dialog from one location until its saved flag at placeNo is set. StartPlace caches that
 * flag in placeFlagNo and closes pcDialog if the flag is above 0 and the dialog is still active.
 * Tapping area 0 shows pcDialog only while the cached flag is 0.
 */
using UnityEngine;

public class place26 : MonoBehaviour
{
	public int placeNo;
	public GameObject placeObjects;
	public GameObject[] tapAreas;
	public GameObject[] bgDiffs;
    public GameObject leftMovePlaceNo;
	public GameObject centerMovePlaceNo;
	public GameObject rightMovePlaceNo;
	
	private int placeFlagNo;
	
	public GameObject pcDialog;

    public void InitialSetup(){
	placeObjects.SetActive(false);
	}
	
	public void StartPlace(){
		placeObjects.SetActive(true);
		
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlaceNo);
		
		placeFlagNo = FlagController.Instance.flagNo[placeNo];
		
		if(placeFlagNo > 0 && pcDialog.activeInHierarchy){
			pcDialog.SetActive(false);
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
		
		// Only StartPlace sets placeFlagNo, so a flag saved while the location is open takes
		// effect on the next entry.
		if(placeFlagNo == 0){
		pcDialog.SetActive(true);
		}
	}
	
}

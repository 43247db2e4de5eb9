/*
 * Shows or hides one location's objects and routes taps on it to scene moves. StartPlace activates
 * the objects, hands the three move targets to the MoveBtn controller, and sets backdrop variants
 * from saved flags 38 and 34. EndPlace and InitialSetup hide everything again. doGimmick sends tap
 * area 0 to place 35, and sends tap area 1 to place 38 only while flag 38 is below 2.
 */
using UnityEngine;

public class place17 : MonoBehaviour
{
	public int placeNo;
	public GameObject placeObjects;
	public GameObject[] tapAreas;
	public GameObject[] bgDiffs;
    public GameObject leftMovePlaceNo;
	public GameObject centerMovePlaceNo;
	public GameObject rightMovePlaceNo;

    public void InitialSetup(){
	placeObjects.SetActive(false);
	}
	
	public void StartPlace(){
		placeObjects.SetActive(true);
		
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetLeftMovePlaceNo(leftMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetCenterMovePlaceNo(centerMovePlaceNo);
		GameObject.Find("MoveBtn").GetComponent<MoveBtnController>().SetRightMovePlaceNo(rightMovePlaceNo);
		
		// When flag 38 is 0, bgDiffs[0] is shown; when it is 1, bgDiffs[0] is hidden; any other
		// value, such as 2, hides both bgDiffs[0] and bgDiffs[1].
		if(FlagController.Instance.flagNo[38]==0){
			if(bgDiffs[0].activeInHierarchy == false){
					bgDiffs[0].SetActive(true);
			}
		}else if(FlagController.Instance.flagNo[38]==1){
			if(bgDiffs[0].activeInHierarchy == true){
				bgDiffs[0].SetActive(false);
			}
		}else {
				bgDiffs[0].SetActive(false);
				bgDiffs[1].SetActive(false);
		}
			
			
		if(FlagController.Instance.flagNo[34] > 0){
			if(bgDiffs[2].activeInHierarchy == false){
					bgDiffs[2].SetActive(true);
			}
		}else {
			if(bgDiffs[2].activeInHierarchy == true){
					bgDiffs[2].SetActive(false);
			}
		}
		
	}
	
	public void EndPlace(){
		placeObjects.SetActive(false);
	}
	
	public void doGimmick(GameObject _obj){
		int tapAreasNo = -1;
		for(int i=0; i<tapAreas.Length ; i++){
			
			// The loop has no break, so if two tap areas share a name the higher index wins, and a
			// tap that matches no name leaves -1 so no case runs.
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
		GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(35);
	}
	private void gimmick2(){
		if(FlagController.Instance.flagNo[38] < 2 ){
			GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(38);
		}
	}
	
	
}

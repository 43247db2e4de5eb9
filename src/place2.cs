/*
 * Shows one location and hands its three move targets to the MoveBtn controller when StartPlace
 * runs, and hides its objects on InitialSetup and EndPlace. Taps carry no saved state: tap area 0
 * moves to place 19 and tap area 1 moves to place 25.
 */
using UnityEngine;

public class place2 : MonoBehaviour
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
	
	}
	
	public void EndPlace(){
		placeObjects.SetActive(false);
	}
	
	public void doGimmick(GameObject _obj){
		int tapAreasNo = -1;
		for(int i=0; i<tapAreas.Length ; i++){
			
			// There is no break, so the last matching name decides, and a tap that matches no name
			// keeps -1 and passes through the switch with no effect.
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
		GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(19);
	}
	
	private void gimmick2(){
		GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(25);
	}
	
}

/*
 * Activates one location, passes its three move targets to the MoveBtn controller, and hides the
 * location again on InitialSetup or EndPlace. Only tap area 0 is handled, and it moves the scene
 * to place 4.
 */
using UnityEngine;

public class place18 : MonoBehaviour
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
	
	/// <summary>
	/// An unmatched name leaves tapAreasNo at -1, which no case handles, so the tap is ignored.
	/// </summary>
	public void doGimmick(GameObject _obj){
		int tapAreasNo = -1;
		for(int i=0; i<tapAreas.Length ; i++){
			
			// Names are compared as strings, and the last matching index is kept because the loop
			// does not stop early.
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
		GameObject.Find("GamesceneController").GetComponent<GamesceneController>().MovePlace(4);
	}
	
	
}

using UnityEngine;

/// <summary>
/// The left, center and right move buttons: each goes to the place object that the shown place set
/// for its side, and a side without one shows no button.
/// </summary>
public class MoveBtnController : MonoBehaviour {

	public GameObject leftBtn;
	public GameObject centerBtn;
	public GameObject rightBtn;

	private GameObject leftMovePlace;
	private GameObject centerMovePlace;
	private GameObject rightMovePlace;

	public void SetLeftMovePlaceNo (GameObject _place) {
		leftMovePlace = _place;
		leftBtn.SetActive (_place != null);
	}

	public void SetCenterMovePlaceNo (GameObject _place) {
		centerMovePlace = _place;
		centerBtn.SetActive (_place != null);
	}

	public void SetRightMovePlaceNo (GameObject _place) {
		rightMovePlace = _place;
		rightBtn.SetActive (_place != null);
	}

	public void MoveLeft () {
		movePlace (leftMovePlace);
	}

	public void MoveCenter () {
		movePlace (centerMovePlace);
	}

	public void MoveRight () {
		movePlace (rightMovePlace);
	}

	private void movePlace (GameObject _place) {
		GamesceneController controller = GameObject.Find ("GamesceneController").GetComponent<GamesceneController> ();
		controller.MovePlace (System.Array.IndexOf (controller.places, _place));
	}
}

using UnityEngine;

/// <summary>
/// Holds the place objects in the order of their numbers and shows one at a time; the places are
/// unrelated classes, reached through SendMessage.
/// </summary>
public class GamesceneController : MonoBehaviour {

	public GameObject[] places;

	private int currentPlaceNo;

	void Start () {
		for (int i = 0; i < places.Length; i++) {
			places[i].SendMessage ("InitialSetup");
		}
		currentPlaceNo = 0;
		places[currentPlaceNo].SendMessage ("StartPlace");
	}

	/// <summary>
	/// Ends the shown place and starts the next; moving to the shown place starts it again, which
	/// refreshes it.
	/// </summary>
	public void MovePlace (int _no) {
		places[currentPlaceNo].SendMessage ("EndPlace");
		currentPlaceNo = _no;
		places[currentPlaceNo].SendMessage ("StartPlace");
	}
}

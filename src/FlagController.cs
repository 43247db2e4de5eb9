using UnityEngine;

/// <summary>
/// The game's flags, one per place plus place 23's slots (100 to 102); each saved value is kept in
/// PlayerPrefs and read back when the game scene starts.
/// </summary>
public class FlagController : MonoBehaviour {

	protected static FlagController instance;

	public int[] flagNo = new int[103];

	/// <summary>
	/// Finds the game scene's controller on first use and after each scene load.
	/// </summary>
	public static FlagController Instance {

		get {
			if (instance == null) {
				instance = (FlagController)FindObjectOfType (typeof(FlagController));
			}
			return instance;
		}
	}

	void Awake () {
		for (int i = 0; i < flagNo.Length; i++) {
			flagNo[i] = PlayerPrefs.GetInt ("flag" + i, 0);
		}
	}

	public void saveFlag (int _no, int _val) {
		flagNo[_no] = _val;
		PlayerPrefs.SetInt ("flag" + _no, _val);
	}
}

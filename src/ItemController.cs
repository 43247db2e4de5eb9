using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The item boxes: each holds one item number, or -1 when empty, and shows that item's sprite. The
/// boxes are kept in PlayerPrefs and restored when the game scene starts.
/// </summary>
public class ItemController : MonoBehaviour {

	public Image[] itemBoxes;
	public Sprite[] itemImgs;

	/// <summary>
	/// The item of the box last tapped; -1 before any tap, since 0 is a real item.
	/// </summary>
	public int selectedItemNo = -1;

	private int[] boxItemNo;

	void Start () {
		boxItemNo = new int[itemBoxes.Length];
		for (int i = 0; i < itemBoxes.Length; i++) {
			setBox (i, PlayerPrefs.GetInt ("itemBox" + i, -1));
		}
	}

	/// <summary>
	/// Puts the item into the first free box; with every box full it changes nothing and returns
	/// false.
	/// </summary>
	public bool itemGet (int _no) {
		for (int i = 0; i < boxItemNo.Length; i++) {
			if (boxItemNo[i] == -1) {
				setBox (i, _no);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Empties the box that holds the item; the selection stays as it is.
	/// </summary>
	public void itemUse (int _no) {
		for (int i = 0; i < boxItemNo.Length; i++) {
			if (boxItemNo[i] == _no) {
				setBox (i, -1);
				return;
			}
		}
	}

	public void SelectItem (int _box) {
		selectedItemNo = boxItemNo[_box];
	}

	private void setBox (int _box, int _no) {
		boxItemNo[_box] = _no;
		itemBoxes[_box].sprite = _no < 0 ? null : itemImgs[_no];
		PlayerPrefs.SetInt ("itemBox" + _box, _no);
	}
}

/*
 * Sizes the main orthographic camera so the view is 640 units wide and never less than 960 high.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayController : MonoBehaviour {

	public DisplayController () {

	}

	public static void AdjustCamera () {
		Vector2 screenSize = new Vector2 (Screen.width, Screen.height);

		// For example, 1080x1920 gives 1920/1080*640 ≈ 1138, so the size is about 569. A 4:3
		// screen gives 853, which is raised to 960.
		float height = screenSize.y / screenSize.x * 640;
		if (height < 960) {
			height = 960;
		}
		Camera.main.orthographicSize = height / 2;

		Camera.main.transform.position = new Vector3(0f, 0f, -10f);
	}
}

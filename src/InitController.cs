/*
 * At startup it requests the banner from the Admob object, then loads the title scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class InitController : MonoBehaviour {

	void Awake(){
        GameObject.Find("Admob").GetComponent<AdmobController>().RequestBanner();
		Application.LoadLevel("title");
	}

}

/*
 * Keeps this object across scene loads and, when asked, loads a standard banner ad anchored to the
 * bottom of the screen from one ad unit.
 */
using GoogleMobileAds.Api;
using UnityEngine;

public class AdmobController : MonoBehaviour {

	void Awake(){
		DontDestroyOnLoad (gameObject);
    }

	public void RequestBanner(){
		string _adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

		BannerView bannerView = new BannerView (_adUnitId, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder ().Build();
		
		bannerView.LoadAd (request);
	}
	
}

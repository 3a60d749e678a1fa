/*
 * On click, shows the interstitial ad from the AdmobVNTIS_Interstitial component looked up on
 * AdmobVNTISInterstitialObject at Start.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {

	private AdmobVNTIS_Interstitial interstitial;

	void Start () {
		interstitial = (AdmobVNTIS_Interstitial) GameObject.Find("AdmobVNTISInterstitialObject").GetComponent("AdmobVNTIS_Interstitial");
	}
	
	void OnMouseDown() {
		interstitial.showInterstitial();
	}
}

// Stand-in for the AdMob ad plug-in (a service): it keeps and logs what was asked; no ad is fetched.
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour {
	public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

	public bool bannerShown;
	public float marginX, marginY;
	public Rules[] rules = new Rules[0];

	public void showBanner () {
		bannerShown = true;
		Debug.Log("Ad banner shown");
	}

	public void hideBanner () {
		bannerShown = false;
		Debug.Log("Ad banner hidden");
	}

	public void setMargins (float x, float y) {
		marginX = x;
		marginY = y;
		Debug.Log("Ad banner margins " + x + ", " + y);
	}

	public void setRules (Rules[] rules, int count) {
		this.rules = rules;
		Debug.Log("Ad banner rules " + string.Join(", ", rules));
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour {
	public int interstitialsShown;

	public void showInterstitial () {
		interstitialsShown++;
		Debug.Log("Ad interstitial shown");
	}
}

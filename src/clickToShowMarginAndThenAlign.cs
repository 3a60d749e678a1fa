using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {

	private AdmobVNTIS x;
	
	// Use this for initialization
	void Start () { 
		x = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		x.setMargins(0.1f, 0.0f);
		AdmobVNTIS.Rules[] bottomRules = {AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM};
		x.setRules(bottomRules, 1);             
	}
}

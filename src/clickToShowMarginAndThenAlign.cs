/*
 * On click, sets the AdmobVNTIS margins to 0.1 and 0.0, then applies a single rule aligning the
 * banner to the parent's bottom.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {

	private AdmobVNTIS admob;
	
	// Use this for initialization
	void Start () { 
		admob = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		admob.setMargins(0.1f, 0.0f);
		AdmobVNTIS.Rules[] bottomRules = {AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM};
		// The second argument equals the rule array's length, 1.
		admob.setRules(bottomRules, 1);             
	}
}

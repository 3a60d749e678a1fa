/*
 * On click, aligns the AdmobVNTIS banner to the parent's left edge and centers it vertically.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {

	private AdmobVNTIS admob;

	// Use this for initialization
	void Start () {
		admob = (AdmobVNTIS) GameObject.Find("AdmobVNTISObject").GetComponent("AdmobVNTIS");
	}
	
	void OnMouseDown() {
		AdmobVNTIS.Rules[] rules = {AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL};
		// The second argument equals the rule array's length, 2.
		admob.setRules(rules, 2);                
	}
}

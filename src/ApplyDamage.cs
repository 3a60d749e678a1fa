/*
 * When ApplyDamageCalled runs, it sends StartDisplayText to the HeadShot-tagged object, then
 * ApplyDamageToThis with 100 to mainObject; missing receivers raise no error.
 */
using UnityEngine;

public class ApplyDamage : MonoBehaviour {

	public GameObject mainObject;
	public GameObject headShot;
	void Start () {
		headShot=GameObject.FindGameObjectWithTag("HeadShot");
	}
	void ApplyDamageCalled(){
		Debug.Log("here apply damage to main object");
		headShot.SendMessage("StartDisplayText", SendMessageOptions.DontRequireReceiver);
		mainObject.SendMessage ("ApplyDamageToThis", 100, SendMessageOptions.DontRequireReceiver);
	}
}

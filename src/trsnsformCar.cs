using UnityEngine;

/// <summary>
/// Component with no state and empty update methods.
/// </summary>
public class trsnsformCar : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}

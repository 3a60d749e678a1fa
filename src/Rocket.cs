/*
 * Flies forward at 150 units per second and destroys itself after timeOut seconds.
 */
using UnityEngine;

public class Rocket : MonoBehaviour {

	public  float timeOut = 4.0f;

	void Start () {
		Destroy (gameObject, timeOut);
	}

	void Update () {
		transform.Translate ( new Vector3 (0.0f, 0.0f, 1.0f) * Time.deltaTime * 150 );
	}

}

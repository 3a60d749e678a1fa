using UnityEngine;

public class transformCar : MonoBehaviour {
	public	GameObject	posOne;
	public	float speed	= 60f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// MoveTowards never passes posOne. For example, at 60 units per second and 0.02 seconds
		// per frame, the car moves 1.2 units per frame.
		float	step = speed * Time.deltaTime;
		transform.position	= Vector3.MoveTowards(transform.position, posOne.transform.position, step);
		
	}
}

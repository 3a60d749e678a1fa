using UnityEngine;

public class particleSystem : MonoBehaviour {	
	// Use this for initialization
	void Start () {		
	}
	
	// Update is called once per frame
	void Update () {		
	}

	/// <summary>
	/// Destroys the other object in the collision, not this one.
	/// </summary>
	void	OnCollisionEnter(Collision col){
		Destroy (col.gameObject);
	}
}

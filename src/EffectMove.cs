/*
 * Flies an effect toward a jittered point about 1.9 units above the object given to MoveEffect,
 * destroying it within 1 unit.
 */
using UnityEngine;

public class EffectMove : MonoBehaviour 
{	
	private GameObject TargetObject;
	private Vector3 target;
	private float speed = 1.0F*100;	

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Motion happens only at time scale exactly 1, at 100 units per second.
		if(Time.timeScale==1.0f)
		{
			if(TargetObject)
			{	
				float step = speed * Time.deltaTime;

				if(Vector3.Distance(transform.position,target) < 1f)
				{
					Destroy(this.gameObject);
				}
			
				transform.position = Vector3.MoveTowards(transform.position, target, step);
			}
		}
		
		
		
	}

	void MoveEffect(GameObject go)
	{
		TargetObject = go;
		
		target = new Vector3(go.transform.position.x + Random.Range(-0.1f,0.1f),go.transform.position.y + 1.9f + Random.Range(-0.1f,0.1f),go.transform.position.z + Random.Range(-0.1f,0.1f));

	}
}

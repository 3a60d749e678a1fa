/*
 * Switches mainObj on and off every frame according to which band of PlayerHealth.maxHealth the
 * static PlayerHealth.health falls in, so it is shown only in alternating narrow bands as health
 * drops.
 */
using UnityEngine;

public class DelayToAudio : MonoBehaviour {

	public GameObject mainObj;

	// Use this for initialization
	void Start () {

		// Starts active, and the first Update then sets it from the current health.
		mainObj.SetActive (true);
	
	}
	
	// Update is called once per frame
	void Update ()  {

		// Bands are tested from highest to lowest. For example, with maxHealth 100 and health 60,
		// the first two tests fail and the 65% to 50% band hides mainObj.
		if (PlayerHealth.health > PlayerHealth.maxHealth * .7f)
		{
			Debug.Log ("Its Delay Routine");
			mainObj.SetActive(false);

		}

		else if (PlayerHealth.health < (PlayerHealth.maxHealth * .7f) && PlayerHealth.health > (PlayerHealth.maxHealth * .65f))
		{
			Debug.Log ("Its Between 60 To 70 ");
			mainObj.SetActive(true);
			
		}
		else if(PlayerHealth.health < (PlayerHealth.maxHealth * .65f) && PlayerHealth.health > (PlayerHealth.maxHealth * .5f))
		{
			Debug.Log ("Its Between 50 To 60 ");
			mainObj.SetActive(false);
		}
		else if(PlayerHealth.health < (PlayerHealth.maxHealth * .5f) && PlayerHealth.health > (PlayerHealth.maxHealth * .45f))
		{
			Debug.Log ("Its Between 40 To 50 ");
			mainObj.SetActive(true);
		}
		
		else if(PlayerHealth.health < (PlayerHealth.maxHealth * .45f) && PlayerHealth.health > (PlayerHealth.maxHealth * .3f))
		{
			Debug.Log ("Its Between 30 To 40 ");
			mainObj.SetActive(false);
		}
		else if(PlayerHealth.health < (PlayerHealth.maxHealth * .3f) && PlayerHealth.health > (PlayerHealth.maxHealth * .25f))
		{	
			Debug.Log ("Its Between 20 To 30 ");
			mainObj.SetActive(true);
		}
		
		else if(PlayerHealth.health < (PlayerHealth.maxHealth * .25f) && PlayerHealth.health > (PlayerHealth.maxHealth * .1f))
		{
			Debug.Log ("Its Between 10 To 20 ");
			mainObj.SetActive(false);
		}
		
		else if(PlayerHealth.health < (PlayerHealth.maxHealth * .1f) && PlayerHealth.health > (5.0f))
		{
			// This band's lower edge is a fixed 5 rather than a fraction of maxHealth.
			Debug.Log ("Its Between 0 To 10 ");
			mainObj.SetActive(true);
		} else if (PlayerHealth.health < 5.0f)
		{
			// A health exactly equal to any edge matches no branch, so mainObj keeps its previous
			// state.
			Debug.Log ("Its Between 0 To 5 ");
			mainObj.SetActive(false);
		}
	}
}

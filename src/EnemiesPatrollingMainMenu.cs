/*
 * Makes a menu-scene enemy walk a three-leg loop around its start point forever, with no firing or
 * death. Start builds waypoints from one random distance and sets looping clips. Update steps the
 * object along using the left/notleft or right/notright flags, chosen by the exact name
 * Terror_L1_MainMenu or Terror_L2_MainMenu.
 */
using UnityEngine;

public class EnemiesPatrollingMainMenu : MonoBehaviour {
	public GameObject PorjectilePrefabe;
	public GameObject GunOutLet;  //Create a gameobject in the scene and position it at the muzzle of the gun
	public GameObject pro;
	public Vector3 Pos0;
	public Vector3 Pos1;
	public Vector3 Pos2;
	public Vector3 Pos3;
	public Vector3 Pos4;
	public Vector3 Pos5;
	GameObject plyr;
	public bool isDead;
	public bool left;
	public bool right;
	public bool notleft=true;
	public bool notright=true;
	bool playDeadOnce = false;
	AudioSource audio;
	public static bool walking = true;
	
	// Use this for initialization
	void Start () {
		notleft=true;
		notright=true;
		transform.LookAt (Pos2);
		// The range, from 7 to 12, is shared by all waypoints; Pos0 repeats Pos4 and Pos1 repeats
		// Pos2.
		float range = Random.Range(7f, 12f);
		Pos2 = transform.position + new Vector3(range, 0, 0);
		Pos3 = transform.position + new Vector3(-range, 0, 0);
		Pos4 = transform.position + new Vector3(0, 0, range);
		Pos5 = transform.position + new Vector3(0, 0, -range);
		Pos0 = transform.position + new Vector3(0, 0, range);
		Pos1 = transform.position + new Vector3(range, 0, 0);
		plyr = GameObject.FindGameObjectWithTag("Player");
		audio = transform.GetComponent<AudioSource>();
		// These names lack the (Clone) suffix, so they match objects placed in the scene under
		// those exact names. Any other name keeps default clip settings and never moves.
		if (gameObject.name == "Terror_L1_MainMenu") {
			animation.GetClip ("Shot_Rifle").wrapMode = WrapMode.Loop;
			animation.GetClip ("Walk").wrapMode = WrapMode.Loop;
			animation ["Walk"].speed = 0.8f;
		} else if (gameObject.name == "Terror_L2_MainMenu")
		{
			animation.GetClip ("Shot_Rifle").wrapMode = WrapMode.Loop;
			animation ["Shot_Rifle"].speed = 1.2f;
			animation.GetClip ("Walk").wrapMode = WrapMode.Loop;
			animation ["Walk"].speed = 0.8f;
		}
	}
	void Update () {
		// With left false, L1 walks to Pos0, then Pos3, then Pos2, and back to Pos0 at 1.5 units
		// per second, switching legs within 0.01 of a target. There is no timeScale check, but
		// deltaTime is 0 at timeScale 0, so motion stops then.
		if (transform.name == "Terror_L1_MainMenu") {
			if (left) {
				float distance = Vector3.Distance (transform.position, Pos2);
				if (distance > 0.01f) {
					transform.position = Vector3.MoveTowards (transform.position, Pos2, Time.deltaTime * 1.5f);
					transform.LookAt (Pos2);
				} else {
					left = false;
					notleft=true;
				}
			} else if(notleft) {
				float distance = Vector3.Distance (transform.position, Pos0);
				if (distance > 0.01f) {
					transform.position = Vector3.MoveTowards (transform.position, Pos0, Time.deltaTime * 1.5f);
					transform.LookAt(Pos0);
				} else {
					notleft=false;
				}
			} 
			else {
				float distance = Vector3.Distance (transform.position, Pos3);
				if (distance > 0.01f) {
					transform.position = Vector3.MoveTowards (transform.position, Pos3, Time.deltaTime * 1.5f);
					transform.LookAt (Pos3);
				} else {
					left = true;
				}
			} 
			// Walk loops, so Play is called only when the clip is not playing, which avoids
			// restarting it every frame.
			if (!animation.IsPlaying ("Walk")) {
				animation.Play ("Walk");
			}
		}
		// L2 uses right and notright the same way: Pos1, then Pos5, then Pos4, then Pos1 again.
		if (transform.name == "Terror_L2_MainMenu") {
			if (right) {
				float distance = Vector3.Distance (transform.position, Pos4);
				if (distance > 0.01f) {
					transform.position = Vector3.MoveTowards (transform.position, Pos4, Time.deltaTime * 1.5f);
					transform.LookAt (Pos4);
				} else {
					right = false;
					notright=true;
				}
			} else if(notright) {
				float distance = Vector3.Distance (transform.position, Pos1);
				if (distance > 0.01f) {
					transform.position = Vector3.MoveTowards (transform.position, Pos1, Time.deltaTime * 1.5f);
					transform.LookAt(Pos1);
				} 
				else {
					notright=false; 
				}
			} else {
				float distance = Vector3.Distance (transform.position, Pos5);
				if (distance > 0.01f) {
					transform.position = Vector3.MoveTowards (transform.position, Pos5, Time.deltaTime * 1.5f);
					transform.LookAt (Pos5);
				} else {
					right = true;
				}
			} 
			if (!animation.IsPlaying ("Walk")) {
				animation.Play ("Walk");
			}
		}
	}
}

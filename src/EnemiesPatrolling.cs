/*
 * Makes a spawned enemy patrol waypoints around its start point until the shared
 * GamePlayController.enemyFiring flag turns on. It then runs once to a point supplied by a
 * PositionHandler, faces the player and fires projectiles. Start builds the waypoints and
 * animation settings; Update switches each frame between patrol, run and fire, using enemyFiring,
 * running and changePosMeth. Only objects named exactly Terror_L1_Patrolling(Clone) or
 * Terror_L2_Patrolling(Clone) patrol, run or shoot.
 */
using UnityEngine;

public class EnemiesPatrolling : MonoBehaviour {
    public GameObject PorjectilePrefabe;
	public GameObject GunOutLet;  //Create a gameobject in the scene and position it at the muzzle of the gun
	public GameObject pro;
    public Vector3 Pos0;
    public Vector3 Pos1;
    public Vector3 Pos2;
    public Vector3 Pos3;
    public Vector3 Pos4;
    public Vector3 Pos5;
	public bool notleft=true;
	public bool notright=true;
    GameObject plyr;
    public bool isDead;
    public bool left;
    public bool right;
	bool playDeadOnce = false;
	AudioSource audio;
	public float speed = 5.0f;
	public bool changePosMeth;
	public bool moveOnlyOnce=false;
	public GameObject endPos;
	PositionHandler posHandler;
	/// <summary>
	/// True while the enemy is still moving toward endPos; firing starts only once this is false.
	/// </summary>
	public bool running;
    public static bool walking = true;

    // Use this for initialization
    void Start () {
		// Needs an object tagged EnePos with a PositionHandler in the scene; it supplies the point
		// the enemy runs to.
		posHandler = GameObject.FindGameObjectWithTag("EnePos").GetComponent<PositionHandler>();
		changePosMeth = false;
		moveOnlyOnce = false;
		running = true;
		notleft=true;
		notright=true;
		// One random distance is shared by all six waypoints, so with range 10 Pos2 sits 10 units
		// along +X and Pos3 10 units along -X.
		float range = Random.Range(7f, 12f);
        Pos2 = transform.position + new Vector3(range, 0, 0);
		Pos3 = transform.position + new Vector3(-range, 0, 0);
		Pos4 = transform.position + new Vector3(0, 0, range);
		Pos5 = transform.position + new Vector3(0, 0, -range);
		// Pos0 equals Pos4 and Pos1 equals Pos2; each enemy type uses only its own three points.
		Pos0 = transform.position + new Vector3(0, 0, range);
        Pos1 = transform.position + new Vector3(range, 0, 0);
        plyr = GameObject.FindGameObjectWithTag("Player");
		audio = transform.GetComponent<AudioSource>();
		// Instantiate appends (Clone) to the prefab name, so these settings apply only to spawned
		// copies with these exact names.
		if (gameObject.name == "Terror_L1_Patrolling(Clone)") {
			animation.GetClip ("Shot_Rifle").wrapMode = WrapMode.Once;
			animation.GetClip ("Walk").wrapMode = WrapMode.Loop;
			animation ["Walk"].speed = 0.8f;
		} else if (gameObject.name == "Terror_L2_Patrolling(Clone)")
		{
			animation.GetClip ("Shot_Rifle").wrapMode = WrapMode.Once;
			animation ["Shot_Rifle"].speed = 1.2f;
			animation.GetClip ("Walk").wrapMode = WrapMode.Loop;
			animation ["Walk"].speed = 0.8f;
			animation ["Run"].speed = 0.7f;
		}
    }
    void Update() {
        // Movement and firing pause whenever timeScale is anything but exactly 1.
        if (Time.timeScale == 1 && !isDead) {
            if (!GamePlayController.enemyFiring)
            {
                // With left false and notleft true, L1 walks to Pos0, then Pos3, then Pos2, then
                // back to Pos0, at 1.5 units per second. Each leg ends within 0.01 of its target.
                if (transform.name == "Terror_L1_Patrolling(Clone)") {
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
					if (!animation.IsPlaying ("Walk")) {
						animation.Play ("Walk");
					}
				}
				// L2 uses right and notright the same way: Pos1, then Pos5, then Pos4, then Pos1
				// again.
				if (transform.name == "Terror_L2_Patrolling(Clone)") {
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
			// On the first firing frame running is still true from Start, so Run plays before the
			// destination is chosen below.
			if (GamePlayController.enemyFiring && running) {
				Debug.Log (""+ running);
				Debug.Log ("Not Firing" + GamePlayController.enemyFiring);
				animation.Stop ("Walk");
				if (transform.name == "Terror_L1_Patrolling(Clone)") {
					if (!animation.IsPlaying ("Run")) {
						animation.Play ("Run");
					}
				} else if (transform.name == "Terror_L2_Patrolling(Clone)") {
					if (!animation.IsPlaying ("Run")) {
						animation.Play ("Run");
					}
				}
			} 
			// running is updated by the move block further down, so this branch starts the frame
			// after arrival.
			if (GamePlayController.enemyFiring && !running) {
				Debug.Log(""+ GamePlayController.enemyFiring);
				animation.Stop("Walk");
				transform.LookAt(plyr.transform.position);
				if(transform.name=="Terror_L1_Patrolling(Clone)") {
					// L1 holds fire and silences its shot while PlayerController.sitting is set;
					// L2 has no such check.
					if(PlayerController.sitting) {
						animation.Stop("Shot_Rifle");
						audio.Stop();
					}
					else {
						// One shot per Shot_Rifle cycle: BulletFire runs only when the clip is not
						// already playing, which on a WrapMode.Once clip is the frame after each
						// cycle ends.
						if (!animation.IsPlaying("Shot_Rifle")) 
						{
							animation.Play ("Shot_Rifle");
							// A GameSound preference of 0 mutes the shot, but the bullet still
							// fires.
							if (PlayerPrefs.GetInt ("GameSound") == 0) {
								audio.Stop ();
							} else {
								audio.Play ();
							}
							BulletFire ();
						}
					}
				}
				else if(transform.name=="Terror_L2_Patrolling(Clone)") {
					if (!animation.IsPlaying("Shot_Rifle")) 
					{
						animation.Play ("Shot_Rifle");
						if (PlayerPrefs.GetInt ("GameSound") == 0) {
							audio.Stop ();
						} else {
							audio.Play ();
						}
						BulletFire ();
					}
				}
			} 
			float step = speed * Time.deltaTime;
			// moveOnlyOnce latches on the first firing frame, so changePosition is called once and
			// endPos stays fixed afterwards.
			if(!moveOnlyOnce&&GamePlayController.enemyFiring) {
				moveOnlyOnce=true;
				endPos = posHandler.changePosition();
				transform.LookAt(endPos.transform.position);
				Debug.Log("dsfdsf"+endPos.name);
				changePosMeth=true;
			}
			if (changePosMeth) {
				// Repositioning moves at speed (5 by default) and uses a looser 0.1 arrival
				// threshold than patrol. On arrival running goes false, which switches the
				// branches above from Run to firing.
				if (Vector3.Distance (transform.position, endPos.transform.position) > 0.1) {
					transform.position = Vector3.MoveTowards (transform.position, endPos.transform.position, step);
					running = true;
				} else {
					running = false;
					changePosMeth = false;
				}
			}
        }
		// Runs outside the timeScale test; playDeadOnce keeps Death from being restarted every
		// frame.
		if (isDead && !playDeadOnce) {
			playDeadOnce = true;
			if (transform.name == "Terror_L1_Patrolling(Clone)") {
				animation.Play ("Death");
			}
			if (transform.name == "Terror_L2_Patrolling(Clone)") {
				animation.Play("Death");
			}
		}
    }
    public void IsDeadTrue() {
        isDead = true;
        Debug.Log(isDead);
    }
    /// <summary>
    /// Spawns one projectile at GunOutLet and adds Projectile and Rigidbody components if the
    /// prefab lacks them.
    /// </summary>
    public void BulletFire()
    {
        pro = Instantiate(PorjectilePrefabe, GunOutLet.transform.position, GunOutLet.transform.rotation) as GameObject;
        if (!pro.GetComponent<Projectile>())
        {
            pro.AddComponent("Projectile");
        }
        if (!pro.rigidbody)
        {
            pro.AddComponent("Rigidbody");
        }
		// Keeps the bullet from colliding with the enemy that fired it.
		Physics.IgnoreCollision(collider, pro.collider);
        pro.rigidbody.useGravity = false;
        Projectile ProjectileScript = pro.GetComponent<Projectile>();
        ProjectileScript.playerTarget = plyr;
        ProjectileScript.damage = 3.0f;
        ProjectileScript.destructionTime = 5.0f;
        ProjectileScript.damageMethodName = "SubtractHealth";
        // Aims 1.9 units above the player's position and moves along that facing at 90 units per
        // second. With gravity off, the path stays straight.
        pro.transform.LookAt(plyr.transform.position + new Vector3(0, 1.9f, 0));
        pro.rigidbody.velocity = pro.transform.forward * 90f;
    }
}

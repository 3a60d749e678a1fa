/*
 * Drives a spawned enemy through three phases keyed off the static GamePlayController.enemyFiring
 * flag. While the flag is false, the enemy walks back and forth between waypoints picked around
 * its spawn point. Once the flag turns true, the enemy runs once to a spot supplied by a
 * PositionHandler. On arrival it turns to the player and fires projectiles through BulletFire. The
 * running and changePosMeth flags hand control between these phases, and isDead, set through
 * IsDeadTrue, stops everything except a single death animation.
 */
using UnityEngine;

public class EnemyPatrolling : MonoBehaviour {

	public GameObject PorjectilePrefabe;
	public GameObject GunOutLet,pro;
	
	/// <summary>
	/// Pos2 to Pos5 are overwritten in Start from the spawn position, so values set in the
	/// Inspector do not survive.
	/// </summary>
	public Vector3 Pos1,Pos2,Pos3,Pos4,Pos5  ;
	/// <summary>
	/// Speed of the run to cover in units per second; patrol walking uses a fixed 1.5 instead.
	/// </summary>
	public float speed = 3.5f;
	GameObject plyr; 
	public bool isDead,left,right;
	bool playDeadOnce = false;
	public static bool walking = true;
	AudioSource audio;
	private PositionHandler posHandler;
	public bool changePosMeth	;
	public bool moveOnlyOnce;
	public GameObject endPos;
	/// <summary>
	/// Starts true so the Run animation plays from the moment enemyFiring is raised until the cover
	/// point is reached; clearing it on arrival enables firing.
	/// </summary>
	public bool running;
	
	// Use this for initialization
	void  Start () {
		
		// Requires an object tagged EnePos that carries a PositionHandler, which supplies the
		// cover point later.
		posHandler = GameObject.FindGameObjectWithTag("EnePos").GetComponent<PositionHandler>();
		
		changePosMeth = false;
		moveOnlyOnce = false;
		running = true;
		
		transform.LookAt(Pos2);
		
		// Waypoints sit one random distance away on each side: with dist 4 at spawn (10,0,0), Pos2
		// is (14,0,0), Pos3 (6,0,0), Pos4 (10,0,4) and Pos5 (10,0,-4).
		float dist = Random.Range(3f,6f);
		Pos2 = transform.position + new Vector3(dist,0,0);
		Pos3 = transform.position + new Vector3(-dist,0,0);
		Pos4 = transform.position + new Vector3(0,0,dist);
		Pos5 = transform.position + new Vector3(0,0,-dist);
		
		plyr = GameObject.FindGameObjectWithTag("Player");
		audio = transform.GetComponent<AudioSource>();
		
		if(gameObject.name == "Terror_L1(Clone)"){
			
			// Once wrap mode lets IsPlaying turn false when a clip ends, which Update relies on to
			// restart walking and to pace shots.
			animation.GetClip("Shot_Rifle").wrapMode = WrapMode.Once;
			animation.GetClip("Walk").wrapMode = WrapMode.Once;
			animation["Walk"].speed = 0.8f;
		}
		else if(gameObject.name == "Terror_L2(Clone)"){
			
			animation.GetClip("Shot_Rifle").wrapMode = WrapMode.Once;
			// A faster rifle clip finishes sooner, so this enemy type fires more often.
			animation["Shot_Rifle"].speed = 1.2f;
			animation.GetClip("Walk").wrapMode = WrapMode.Once;
			animation["Walk"].speed = 0.8f;			
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// When Scene is Active Only
		if(Time.timeScale == 1 && !isDead)
		{
			
			// When the Enemey isn't shooting at the player Enemy should follow a path
			if(!GamePlayController.enemyFiring)
			{
				// Path or the walking animation for Terror_L1
				if(transform.name == "Terror_L1(Clone)"){
					
					// Terror_L1 patrols along the x axis, flipping left each time it comes within
					// 0.01 of its current target, so it walks between Pos2 and Pos3 indefinitely.
					if(left){
						float distance = Vector3.Distance(transform.position, Pos2);
						
						if (distance > 0.01f){
							transform.position = Vector3.MoveTowards(transform.position, Pos2, Time.deltaTime *(1.5f));
							transform.LookAt(Pos2);
						}
						else{
							
							left = false;
						}
					}
					else{
						
						float distance = Vector3.Distance(transform.position, Pos3);
						
						if (distance > 0.01f){
							transform.position = Vector3.MoveTowards(transform.position, Pos3, Time.deltaTime *(1.5f));
							transform.LookAt(Pos3);
						}
						else{
							
							left = true;
						}					
					}
				
					if(!animation.IsPlaying("Walk")){
						animation.Play("Walk");
					}
				}
				
				// Path or the walking animation for Terror_L2
				if(transform.name == "Terror_L2(Clone)"){
					
					// Terror_L2 does the same along the z axis between Pos4 and Pos5, using the
					// right flag.
					if(right){
						float distance = Vector3.Distance(transform.position, Pos4);
						
						if (distance > 0.01f){
							transform.position = Vector3.MoveTowards(transform.position, Pos4, Time.deltaTime *(1.5f));
							transform.LookAt(Pos4);
						}
						else{
							
							right = false;
						}
					}
					else{
						
						float distance = Vector3.Distance(transform.position, Pos5);
						
						if (distance > 0.01f){
							transform.position = Vector3.MoveTowards(transform.position, Pos5, Time.deltaTime *(1.5f));
							transform.LookAt(Pos5);
						}
						else{
							
							right = true;
						}					
					}
				
					if(!animation.IsPlaying("Walk")){
						animation.Play("Walk");
					}
				}
				
			
				
			}
			
			// When the Enemy running to the safe place..
			if(GamePlayController.enemyFiring && running)
			{
				Debug.Log(""+running);
				Debug.Log("Not Firing"+ GamePlayController.enemyFiring);
				animation.Stop("Walk");
				
					if(transform.name == "Terror_L1(Clone)"){
						if(!animation.IsPlaying("Run")){
							animation.Play("Run");
						}
					}
					else if(transform.name == "Terror_L2(Clone)"){
						if(!animation.IsPlaying("Run")){
							animation.Play("Run");
						}
					}	
				
			}
				
				
				
			// When the enemy in safe place and enemy want to fire on the player..
			if(GamePlayController.enemyFiring && !running){
				Debug.Log(""+running);
				Debug.Log("Firing"+ GamePlayController.enemyFiring);
				
				animation.Stop("Walk");
				animation.Stop("Run");
				
				// Faces the player every frame while in cover, so the gun outlet points toward the
				// target.
				transform.LookAt(plyr.transform.position);
				
				// Animation and bullet fire only for Terror_L1
				if(transform.name == "Terror_L1(Clone)"){

					// Terror_L1 holds fire and silences its shot sound while the player is
					// sitting; Terror_L2 ignores this.
					if(PlayerController.sitting){

						animation.Stop("Shot_Rifle");
						audio.Stop();
					}
					else{

						// A new shot fires only after the previous Shot_Rifle clip has ended,
						// giving one bullet per clip play.
						if(!animation.IsPlaying("Shot_Rifle")){
							animation.Play("Shot_Rifle");
							
							// A GameSound value of 0 mutes the shot, and an unset key also reads
							// as 0.
							if(PlayerPrefs.GetInt("GameSound") == 0)
							{
								audio.Stop();
							}
							else
							{
								audio.Play();
							}
							
							BulletFire();
							
						}
					}					

				}
				
				// Animation and bullet fire only for Terror_L2
				else if(transform.name == "Terror_L2(Clone)"){
					if(!animation.IsPlaying("Shot_Rifle")){
						animation.Play("Shot_Rifle");
							
						if(PlayerPrefs.GetInt("GameSound") == 0)
						{
							audio.Stop();
						}
						else
						{
							audio.Play();
						}
							
						BulletFire();							
					}
				}				
				
			}

		}
		
			// This block runs even when the time scale is not 1, but a zero time scale gives a
			// zero deltaTime and therefore no movement.
			float step = speed * Time.deltaTime;
		
			// moveOnlyOnce makes the cover point get requested a single time per enemy, on the
			// first frame enemyFiring is true.
			if(!moveOnlyOnce && GamePlayController.enemyFiring && !isDead)
			{
				moveOnlyOnce = true;
				endPos = posHandler.changePosition();
				transform.LookAt(endPos.transform.position);
				Debug.Log("dsfdsf"+endPos.name);
				changePosMeth = true;
			}
			
			if(changePosMeth && !isDead)
			{
				// Arriving within 0.1 clears running, which switches the enemy from the Run branch
				// to the firing branch on the next frame.
				if(Vector3.Distance(transform.position, endPos.transform.position) > 0.1){

					transform.position = Vector3.MoveTowards(transform.position, endPos.transform.position, step);
					running = true;
				}
				else
				{
					running = false;
					changePosMeth = false;
				}
				
			}
		
			// Plays only once if enemy was hitted and destroyed to play the death animation
			if(isDead && !playDeadOnce){
				
				// Set first so the death animation starts once instead of restarting every frame.
				playDeadOnce = true; 
				
				// Death Animation for Terror_L1
				if(transform.name == "Terror_L1(Clone)"){
					animation.Play("Death");
				}
		
				// Death Animation for Terror_L2
				if(transform.name == "Terror_L2(Clone)"){
					animation.Play("Death");
				}
		
			}

	}
	
	// When the enemy was destroyed on hitting by the player
	public void IsDeadTrue(){
		// Stops patrolling, running and firing; the death animation is started by the next Update.
		isDead = true;
		Debug.Log(isDead);
	}
	
	
	// If enemy want to fire on the player this function will create the bullet
	public void BulletFire()
	{
		// Spawned at the gun outlet; Projectile and Rigidbody are added if the prefab lacks them,
		// so the setup below can rely on both.
		pro = Instantiate(PorjectilePrefabe,GunOutLet.transform.position,GunOutLet.transform.rotation) as GameObject;
		
		if(!pro.GetComponent<Projectile>())
		{
			pro.AddComponent<Projectile>();
		}
		if(!pro.rigidbody)
		{
			pro.AddComponent ( "Rigidbody" );
		}
		
		// Keeps the bullet from hitting the enemy that fired it.
		Physics.IgnoreCollision (collider, pro.collider);
		pro.rigidbody.useGravity = false;
		
		Projectile pC = pro.GetComponent<Projectile>();
		
		pC.playerTarget = plyr;		
		pC.damage = 3.0f;
		pC.destructionTime = 5.0f;
		pC.damageMethodName = "SubtractHealth";
		
		// Aims 1.9 units above the player's origin, then launches at 90 units per second with
		// gravity off, so the bullet travels in a straight line.
		pro.transform.LookAt(plyr.transform.position+new Vector3(0,1.9f,0));
		
		pro.rigidbody.velocity = pro.transform.forward * 90;
		
	}	

}

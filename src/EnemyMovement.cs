/*
 * Drives one enemy that always faces the player: it first walks to a spot from PositionHandler,
 * then cycles running, sitting and standing flags. Update turns the active flag into animation,
 * collider state and, while standing, rifle fire through BulletFire, while the NextState coroutine
 * flips the flags on timers and restarts itself. IsDeadTrue stops both, and Update then plays the
 * death clip once.
 */
using UnityEngine;
using System.Collections;

public class EnemyMovement : MonoBehaviour {
	
	public GameObject PorjectilePrefabe;
	public GameObject GunOutLet;
	public GameObject pro;
	PositionHandler posHandler;
	public float speed = 3.5f;
	public float speed1 = 1f;
	public bool moving = true;
	public bool running=false ;
	public bool standing=false ;
	public bool canMove=false;
	public bool sitting=true;
	public bool swapState;
	GameObject plyr;
	GameObject enmy;
	GameObject be;
	public bool isDead= false;
	bool playDeadOnce=false;
	bool moveOnce=false;
	AudioSource audio;
	public static bool healthDecrease=false;
	public Vector3 riflPos;
	public Vector3 gunPos;
	public GameObject endPos;
	/// <summary>
	/// True while walking to endPos; it forces running on and blocks the approach-the-player
	/// branch.
	/// </summary>
	bool changePosMeth;
	// Use this for initialization
	void Start () {
		isDead = false ;
		canMove=true;
		playDeadOnce=false;
		moveOnce=false;
		running=true;
		standing =false;
		sitting=false;
		healthDecrease=false;
		audio=this.transform.GetComponent<AudioSource>();
		plyr = GameObject.FindGameObjectWithTag("Player");
		enmy=GameObject.FindGameObjectWithTag("Enemy");
		if(this.gameObject.name=="Terror_L1_Moving(Clone)")
		{
			// With Shot_Rifle playing once, Update's IsPlaying check starts a new shot only after
			// the last clip ends.
			animation.GetClip("Shot_Rifle").wrapMode=WrapMode.Once;
			animation["Shot_Rifle"].speed=1.5f;
			animation["Run"].speed=0.75f;
		}
		else if(this.gameObject.name=="Terror_L2_Moving(Clone)")
		{
			animation.GetClip("Shot_Rifle").wrapMode=WrapMode.Once;
			animation["Shot_Rifle"].speed=1.5f;
			animation["Run"].speed=0.75f;
		}
		
		posHandler=GameObject.FindGameObjectWithTag("EnePos").GetComponent<PositionHandler>();
	}
	
	IEnumerator NextState()
	{
		// Integer Random.Range excludes the maximum, so x is 3 or 4 seconds.
		int x=Random.Range(3,5);
		if(!isDead)
		{
			// The blocks run in sequence, so a running enemy waits 3 s, sits for x, stands for x,
			// then sits; any change is skipped if it died meanwhile.
			if(running)
			{
				yield return new WaitForSeconds(3f);
				if(!isDead)
				{
					sitting=true;
					running=false;
				}
			}
			if(sitting)
			{
				yield return new WaitForSeconds(x);
				if(!isDead)
				{
					sitting=false;
					standing=true;
					running=false;
				}
			}
			if(standing)
			{
				yield return new WaitForSeconds(x);
				if(!isDead)
				{
					standing=false;
					sitting=true;
					running=false;
				}
			}
			// Starts a fresh pass; the chain ends once a pass begins with isDead set.
			StartCoroutine(NextState());
		}
	}
	// Update is called once per frame
	void Update () {
		transform.LookAt(plyr.transform.position);
		
		// Exact float checks: 0.9 only silences audio, and movement and states run only at exactly
		// 1.0.
		if(Time.timeScale==0.9f)
		{
			audio.Stop();
		}
		else if(Time.timeScale==1.0f && !isDead)
		{
			if(running)
			{
				audio.Stop();
				if(transform.name=="Terror_L1_Moving(Clone)" &&  !animation.IsPlaying("Run"))
				{	
					animation.Play("Run");
					audio.Stop();
				}
				if(transform.name=="Terror_L2_Moving(Clone)" &&  !animation.IsPlaying("Run"))
				{
					animation.Play("Run");
				}
			}
			else if(standing)
			{
				if(transform.name=="Terror_L1_Moving(Clone)")
				{

					transform.collider.enabled=true;
					healthDecrease=true;
					if(!animation.IsPlaying("Shot_Rifle"))
					{
						animation.Play("Shot_Rifle");
						
						// PlayerPrefs returns 0 for an unset GameSound key, so shots are silent
						// until a nonzero value is saved.
						if(PlayerPrefs.GetInt("GameSound")==0)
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
				if(transform.name=="Terror_L2_Moving(Clone)")
				{
					transform.collider.enabled=true;

					if(!animation.IsPlaying("Shot_Rifle"))
					{
						animation.Play("Shot_Rifle");
						
						if(PlayerPrefs.GetInt("GameSound")==0)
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
			else if(sitting)
			{
				// With the collider off while crouched, physics queries and collisions skip the
				// enemy.
				if(transform.name=="Terror_L1_Moving(Clone)")
				{

					transform.collider.enabled=false;
					audio.Stop();
					if(!animation.IsPlaying("Down"))
					{
						animation.Play("Down");
					}
				}
				if(transform.name=="Terror_L2_Moving(Clone)")
				{
					transform.collider.enabled=false;
					if(!animation.IsPlaying("Down"))
					{
						animation.Play("Down");
					}
				}
				
			}
		
			float dist=Vector3.Distance(plyr.transform.position, transform.position);
			float step = speed * Time.deltaTime;
			// On the first active frame a destination is fetched and the reposition phase begins.
			if(!moveOnce)
			{
				moveOnce=true;
				endPos=posHandler.changePosition();
				Debug.Log("dsfdsf"+endPos.name);
				changePosMeth=true;
			}
			// Since changePosMeth is already true on that frame, this branch is skipped and the
			// else-if picks a first state and starts NextState; moving stays false afterwards, so
			// this happens once.
			if(dist>35f && moving && !changePosMeth)
			{
				transform.LookAt(plyr.transform.position);
				transform.position = Vector3.MoveTowards(transform.position, plyr.transform.position,step);
			}
			
			else if(moving)
			{
				moving=!moving;
				transform.LookAt(plyr.transform.position);
				// Gives 1 or 2: standing or sitting with equal odds.
				int x=Random.Range(1,3);
				if(x==1)
				{
					running =false;
					sitting=false;
					standing=true;
				}
				else
				{
					running =false;
					sitting=true;
					standing=false;
				}
				StartCoroutine(NextState());
			}
			if(changePosMeth)
			{	
				// Within 0.1 units the phase ends and running clears, handing the flags to
				// NextState.
				if(Vector3.Distance(transform.position, endPos.transform.position) > 0.1)
				{
					transform.position = Vector3.MoveTowards(transform.position, endPos.transform.position,step);
					running=true;
				}
				else
				{
					running =false;
					changePosMeth=false;
				}
			}
			
		}
		// playDeadOnce keeps Death from restarting every frame.
		if(isDead && !playDeadOnce)
		{
			playDeadOnce=true;
			if(transform.name=="Terror_L1_Moving(Clone)")
			{
				animation.Play("Death");
			}
			if(transform.name=="Terror_L2_Moving(Clone)")
			{
				animation.Play("Death");
			}
		}
	}
	public void IsDeadTrue()
	{
		isDead=true;
	}
	public void BulletFire()
	{
		// Projectile and Rigidbody are added only if the spawned object lacks them, so the lines
		// below can use both.
		pro=Instantiate(PorjectilePrefabe,GunOutLet.transform.position,GunOutLet.transform.rotation )as GameObject;
		if(!pro.GetComponent<Projectile>())
		{
			pro.AddComponent("Projectile");
			
		}
		if(!pro.rigidbody)
		{
			pro.AddComponent("Rigidbody");
		}
		Physics.IgnoreCollision(collider,pro.collider);
		pro.rigidbody.useGravity=false;
		Projectile p=pro.GetComponent<Projectile>();
		p.playerTarget=plyr;
		p.damage=3;
		p.destructionTime=5;
		p.damageMethodName="SubtractHealth";
		
		// Aims 1.9 units above the player's position and launches at 90 units per second.
		pro.transform.LookAt(plyr.transform.position + new Vector3(0.0f,1.9f,0.0f));
		pro.rigidbody.velocity = pro.transform.forward *90;
		
	}
	
}

using UnityEngine;
using System.Collections;

public class EnemyMovementStanding : MonoBehaviour {
	
	public float speed = 3.5f;
	public float speed1 = 1f;
	public bool canMove = true;
	public GameObject PorjectilePrefabe;
	public GameObject GunOutLet;
	public GameObject pro;
	public Vector3 endPos;
	public bool standing;
	public bool sitting;
	public bool hitted;
	private GameObject plyr;
	private GameObject enmy;
	public bool isDead;
	private bool playDeadOnce;
	public GameObject be;
	private AudioSource audio;
	/// <summary>
	/// Static, so every instance shares one value; each Start overwrites it, leaving the position
	/// of whichever enemy started last.
	/// </summary>
	public static Vector3 standPos;
	
	void Start () {
		
		// Update snaps the enemy back to this spawn position every frame while alive, so nothing
		// else can move it.
		endPos = transform.position;
		standPos = transform.position;
		
		isDead = false;
		playDeadOnce = false;
		
		standing = true;
		sitting = false;
		hitted = false;
		
		audio = gameObject.transform.GetComponent<AudioSource>();
			
		plyr = GameObject.FindGameObjectWithTag("Player");
		enmy = GameObject.FindGameObjectWithTag("Enemy");
		
		// Only one chain is started here; NextState starts its own successor each time.
		StartCoroutine(NextState());
		
		if(gameObject.name == "Terror_L1_Standing(Clone)")
		{
			animation.GetClip("Shot_Rifle").wrapMode = WrapMode.Once;
			animation["Shot_Rifle"].speed = 1.5f;
			animation.GetClip("Down").wrapMode = WrapMode.Loop;
		}
	}

	
	/// <summary>
	/// Alternates the flags on a timer: a random 3–5 s while standing, 3–4 s while sitting, then
	/// starts a fresh copy of itself. Once isDead is set, the chain ends at the next check.
	/// </summary>
	IEnumerator NextState()
	{
		float value = Random.Range(3f, 5f);
		
		if(sitting)
			value = Random.Range(3f, 4f);
		else
			value = Random.Range(3f, 5f);
		
		if(!isDead)
		{	
			if(sitting)
			{
				yield return new WaitForSeconds(value);
				if(!isDead)
				{
					sitting = false;
					standing = true;	
				}
			}
			else
			{
				yield return new WaitForSeconds(value);
				if(!isDead)
				{
					standing = false;
					sitting = true;
				}
			}
			
			StartCoroutine(NextState());
		}
	}
	
	void Update () {
		
		if(!isDead)
		{
			transform.position = endPos;
		}
		
		transform.LookAt(plyr.transform.position);
		
		// Shooting and crouching run only when timeScale is exactly 1; 0.9 silences the audio, and
		// other values freeze the current state.
		if(Time.timeScale == 0.9f)
		{
			audio.Stop();
		}
		else if(Time.timeScale==1f && !isDead)
		{
			if(standing)
			{
				if(transform.name == "Terror_L1_Standing(Clone)")
				{
					transform.collider.enabled = true;
					// Each restart of the rifle clip (WrapMode.Once) fires one projectile, so fire
					// rate follows the clip's playback.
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
				if(transform.name == "Terror_L1_Standing(Clone)")
				{
					
					// For player index 4, 13 or 14 the sitting enemy stays hittable; for any other
					// index its collider is off while down.
					if(PlayerMovement.index == 4 || PlayerMovement.index == 13 || PlayerMovement.index == 14)
					{
						transform.collider.enabled = true;
						if(!animation.IsPlaying("Down"))
						{
							animation.Play("Down");
						}
					}
					else
					{
						transform.collider.enabled = false;

						if(!animation.IsPlaying("Down"))
						{
							animation.Play("Down");
							audio.Stop();
						}
					}
				}
			}
		}
		
		// playDeadOnce keeps the Death clip from restarting on every later frame.
		if(isDead && !playDeadOnce)
		{
			playDeadOnce = true;
			if(transform.name == "Terror_L1_Standing(Clone)")
			{
				animation.Play("Death");
			}
		}
		
		if(Time.timeScale == 0.75f)
		{
			audio.Stop();
		}
	}
	

	/// <summary>
	/// Sets the flag only; Update plays Death on the next frame.
	/// </summary>
	public void IsDeadTrue()
	{
		isDead = true;
	}
	
	public void BulletFire()
	{
		// The projectile gets Projectile and Rigidbody components if missing. It ignores the
		// shooter's collider and flies straight at 90 units per second, without gravity.
		pro = Instantiate(PorjectilePrefabe,GunOutLet.transform.position,GunOutLet.transform.rotation) as GameObject;
		
		
		if(!pro.GetComponent<Projectile>())

			pro.AddComponent("Projectile");
		
		if(!pro.rigidbody)
			pro.AddComponent("Rigidbody");
		
		
		Physics.IgnoreCollision(collider, pro.collider);
		pro.rigidbody.useGravity = false;
		
		Projectile projectile = pro.GetComponent<Projectile>();
			projectile.playerTarget = plyr;
			projectile.damage = 3;
			projectile.destructionTime = 5;
			projectile.damageMethodName = "SubtractHealth";
		
		// Aims 1.9 units above the player's pivot rather than at its base.
		pro.transform.LookAt(plyr.transform.position+new Vector3(0, 1.9f, 0));
		pro.rigidbody.velocity = pro.transform.forward* 90;

		

	}
	
}

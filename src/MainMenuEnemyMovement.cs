/*
 * Walks two menu enemies, chosen by object name, around points set from one random offset picked
 * in Start. On each frame the current leg moves the enemy at 1.5 units per second toward its
 * target and turns it to face that point. Getting within 0.01 of the target moves the boolean
 * state on to the next leg, and the Walk animation is kept playing. Objects with any other name do
 * not move.
 */
using System;
using UnityEngine;

public class MainMenuEnemyMovement : MonoBehaviour {
	public GameObject PorjectilePrefabe;
	public GameObject GunOutLet;
	GameObject plyr;
	public GameObject pro;
	
	public Vector3 Pos0;
	public Vector3 Pos1;
	public Vector3 Pos2;
	public Vector3 Pos3;
	public Vector3 Pos4;
	public Vector3 Pos5;
	public float Speed12;
	
	public bool left = true;
	public bool right = true;
	public bool notleft = true;
	public bool notright = true;
	private bool From1To2;
	public bool walking = true;
	
	public bool isDead;
	public bool playDeadOnce;
	

	// Use this for initialization
	void Start () {
		left = true;
		right = true;
		notleft = true;		
		notright = true;			
	
			// One offset serves all six points, e.g. 10 gives Pos2 = start+(10,0,0) and Pos3 =
			// start-(10,0,0). Pos0 equals Pos4 and Pos1 equals Pos2.
			float randNo = UnityEngine.Random.Range(7.0f, 15.0f);
			
			Pos2 = transform.position + new Vector3(randNo, 0f, 0f);
			Pos3 = transform.position - new Vector3(randNo, 0f, 0f);
		
			Pos4 = transform.position + new Vector3(0f, 0f,randNo);
			Pos5 = transform.position - new Vector3(0f, 0f,randNo);
			
			Pos0 = transform.position + new Vector3(0f,0f,randNo);
			Pos1 = transform.position + new Vector3(randNo,0f,0f);
		
		// Plays Walk at 80% of its normal speed.
		animation["Walk"].speed=0.8f;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// The cycle goes Pos2, then Pos0, then Pos3. Reaching Pos3 sets left back to true, and
		// reaching Pos2 sets notleft back to true, so the loop repeats.
		if (transform.name == "Terror_L1_MainMenu") {
			
			if (left){
				float distToTarget = Vector3.Distance(transform.position, Pos2);
				
				if(distToTarget>0.01f){
				transform.position = Vector3.MoveTowards(transform.position,Pos2,Time.deltaTime * 1.5f);
				transform.LookAt(Pos2);
				}else{
					left = false;
					notleft=true;
				}
			}
			else if (notleft){
				float distToTarget = Vector3.Distance(transform.position, Pos0);
				if(distToTarget>0.01f){
				transform.position = Vector3.MoveTowards(transform.position,Pos0,Time.deltaTime * 1.5f);
				transform.LookAt(Pos0);
				}else{
					notleft=false;

				}
			}
			else {
				float distToTarget = Vector3.Distance(transform.position, Pos3);
				if(distToTarget>0.01f){
				transform.position = Vector3.MoveTowards(transform.position,Pos3,Time.deltaTime * 1.5f);
				transform.LookAt(Pos3);
				}else{
					left=true;
				}
			}
		
			if(!animation.IsPlaying("Walk")){
				animation.Play("Walk");
			}
		}
		
		// The same three-leg loop on the other axis: Pos4, then Pos1, then Pos5, and back to Pos4.
		if (transform.name == "Terror_L2_MainMenu") {
			
			if (right){
				
				float distToTarget = Vector3.Distance(transform.position, Pos4);
				
				if(distToTarget>0.01f){
					transform.position = Vector3.MoveTowards(transform.position,Pos4,Time.deltaTime * 1.5f);
					transform.LookAt(Pos4);
				}else{
					
					right = false;
					notright = true;
				}
			}
			else if (notright){	
				
				float distToTarget = Vector3.Distance(transform.position, Pos1);
				
				if(distToTarget>0.01f){
					transform.position = Vector3.MoveTowards(transform.position,Pos1,Time.deltaTime * 1.5f);
					transform.LookAt(Pos1);
				}else{
					
					notright = false;
				}
			}
			else {	
				
				float distToTarget = Vector3.Distance(transform.position, Pos5);
				
				if(distToTarget>0.01f){
					transform.position = Vector3.MoveTowards(transform.position,Pos5,Time.deltaTime * 1.5f);
					transform.LookAt(Pos5);
				}else{
					
					right = true;
				}
			}
			
			if(!animation.IsPlaying("Walk")){
				animation.Play("Walk");
			}
		}

		
	}
}

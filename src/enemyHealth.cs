using UnityEngine;

public class enemyHealth : MonoBehaviour {
	public int health = 100;

	// Sent by ApplyDamage. The first hit starts the fight; at 0 the enemy scripts play their death.
	void ApplyDamageToThis (int damage) {
		GamePlayController.enemyFiring = true;
		health -= damage;
		if (health <= 0) {
			gameObject.SendMessage("IsDeadTrue");
		}
	}
}

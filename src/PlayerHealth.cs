using UnityEngine;

public class PlayerHealth : MonoBehaviour {
	public static float health;
	public static float maxHealth = 100f;

	void Start () {
		health = maxHealth;
	}

	// Sent by the enemies' projectiles.
	void SubtractHealth (float damage) {
		health -= damage;
	}
}

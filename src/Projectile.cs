using UnityEngine;

/// <summary>
/// An enemy's shot. The enemy that fires it sets the target, damage, lifetime and the message that
/// delivers the damage.
/// </summary>
public class Projectile : MonoBehaviour {
	public GameObject playerTarget;
	public float damage;
	public float destructionTime;
	public string damageMethodName;

	void Start () {
		Destroy(gameObject, destructionTime);
	}

	void OnCollisionEnter (Collision collision) {
		if (collision.gameObject == playerTarget) {
			playerTarget.SendMessage(damageMethodName, damage);
		}
		Destroy(gameObject);
	}
}

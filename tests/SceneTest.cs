using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// The engine is static: each test starts from an empty scene and calm game state.
public abstract class SceneTest {
	protected SceneTest () {
		Engine.Reset();
		PlayerMovement.index = 0;
		PlayerController.sitting = false;
		GamePlayController.enemyFiring = false;
		LevelController.canStart1 = LevelController.canStart2 = LevelController.canStart3 = false;
		PlayerHealth.health = PlayerHealth.maxHealth = 100f;
	}

	protected static GameObject Make (string name, string tag = "Untagged", float x = 0f, float z = 0f) {
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, 0f, z);
		return go;
	}

	// Steps frame by frame until done holds, for at most that many seconds.
	protected static void RunUntil (System.Func<bool> done, float seconds) {
		for (float t = 0f; t < seconds && !done(); t += 0.02f) Engine.Step();
	}

	protected static void Set (object target, string field, object value) {
		target.GetType().GetField(field).SetValue(target, value);
	}

	// The game's cover scene: the "Player", a PositionHandler and one spot for the wave of index 0.
	protected static GameObject Arena (float spotX, float playerZ = 20f) {
		Make("Spot", "EnemPos1", spotX);
		Make("Positions", "EnePos").AddComponent<PositionHandler>();
		return Make("Player", "Player", 0f, playerZ);
	}

	// An enemy as its prefab is set up, with its gun and an inactive projectile prefab.
	protected static T Enemy<T> (string name, float x = 0f) where T : Component {
		GameObject go = Make(name, "Enemy", x);
		go.AddComponent<Animation>();
		go.AddComponent<AudioSource>();
		go.AddComponent<Collider>();
		T enemy = go.AddComponent<T>();
		GameObject shot = Make("Shot");
		shot.SetActive(false);
		Set(enemy, "PorjectilePrefabe", shot);
		Set(enemy, "GunOutLet", Make("Gun", "Untagged", x));
		return enemy;
	}
}

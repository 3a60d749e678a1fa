using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest {
	[Fact]
	public void MovingEnemyRunsToCoverAndFiresAtThePlayer () {
		GameObject player = Arena(5f);
		EnemyMovement enemy = Enemy<EnemyMovement>("Terror_L1_Moving(Clone)");
		Engine.Run(0.5f);
		Assert.True(enemy.animation.IsPlaying("Run"));
		Assert.Null(GameObject.Find("Shot(Clone)"));

		Engine.Run(1.2f);
		Assert.True(Vector3.Distance(enemy.transform.position, new Vector3(5f, 0f, 0f)) <= 0.1f);
		Assert.True(enemy.collider.enabled);
		Assert.True(enemy.animation.IsPlaying("Shot_Rifle"));
		GameObject shot = GameObject.Find("Shot(Clone)");
		Projectile projectile = shot.GetComponent<Projectile>();
		Assert.Same(player, projectile.playerTarget);
		Assert.Equal(3f, projectile.damage);
		Assert.Equal("SubtractHealth", projectile.damageMethodName);
		Assert.Equal(90f, shot.rigidbody.velocity.magnitude, 2);
		Assert.True(shot.rigidbody.velocity.z > 0f);
	}
}

/*
 * Exercises the enemy scripts in a stepped scene: cover spots handed out by wave index, how the
 * moving, standing and patrolling enemies run, walk, crouch and fire, how their shots damage or
 * expire, and how head and body damage start the fight or kill. Each test builds objects with the
 * SceneTest helpers, advances time with Step, Run or RunUntil, and then reads animations,
 * positions and the pro field, which later checks compare to tell one shot from the next. Static
 * flags such as PlayerMovement.index, GamePlayController.enemyFiring and PlayerController.sitting
 * are set directly to pick the case under test.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest {
	/// <summary>
	/// Straight-line distance from the component's object to (x, 0, z): near zero means it reached
	/// that point, and the value after one second of walking gives its speed.
	/// </summary>
	static float Travelled (Component enemy, float x, float z = 0f) {
		return Vector3.Distance(enemy.transform.position, new Vector3(x, 0f, z));
	}

	[Fact]
	public void CoverSpotsAreHandedOutOneACall () {
		GameObject first = Make("SpotA", "EnemPos1");
		GameObject second = Make("SpotB", "EnemPos1");
		PositionHandler handler = Make("Positions", "EnePos").AddComponent<PositionHandler>();
		Engine.Step();
		GameObject one = handler.changePosition();
		GameObject two = handler.changePosition();
		Assert.NotSame(one, two);
		Assert.Contains(one, new[] { first, second });
		Assert.Contains(two, new[] { first, second });
		// Both spots have already been given out, so a third call yields null instead of handing a
		// spot out twice.
		Assert.Null(handler.changePosition());
	}

	[Fact]
	public void CoverSpotListFollowsTheWaveIndex () {
		GameObject wave3 = Make("Wave3", "EnemPos3");
		// An inactive spot with the same tag must not be offered: the second call returns null
		// although two EnemPos3 objects exist.
		Make("Hidden", "EnemPos3").SetActive(false);
		GameObject wave7 = Make("Wave7", "EnemPos7");
		PositionHandler handler = Make("Positions", "EnePos").AddComponent<PositionHandler>();
		Engine.Step();
		PlayerMovement.index = 5;
		Assert.Same(wave3, handler.changePosition());
		Assert.Null(handler.changePosition());
		// Indices 50 and 76 both select the EnemPos7 list, and the spot given at 50 is given again
		// at 76, so a change of index does not carry over which spots were used.
		PlayerMovement.index = 50;
		Assert.Same(wave7, handler.changePosition());
		PlayerMovement.index = 76;
		Assert.Same(wave7, handler.changePosition());
	}

	[Fact]
	public void MovingEnemyRunsToCoverAndFiresAtThePlayer () {
		GameObject player = Arena(5f);
		EnemyMovement enemy = Enemy<EnemyMovement>("Terror_L1_Moving(Clone)");
		// At half a second the enemy is running and has not fired; by 1.7 seconds it must be
		// within 0.1 of the cover point at x = 5, and RunUntil then waits up to five seconds for
		// the first shot.
		Engine.Run(0.5f);
		Assert.True(enemy.animation.IsPlaying("Run"));
		Assert.Null(enemy.pro);

		Engine.Run(1.2f);
		Assert.True(Travelled(enemy, 5f) <= 0.1f);
		RunUntil(() => enemy.pro != null, 5f);
		Assert.True(enemy.collider.enabled);
		Assert.True(enemy.animation.IsPlaying("Shot_Rifle"));
		Projectile projectile = enemy.pro.GetComponent<Projectile>();
		Assert.Same(player, projectile.playerTarget);
		Assert.Equal(3f, projectile.damage);
		Assert.Equal("SubtractHealth", projectile.damageMethodName);
		// The third argument is decimal places, so the shot speed must round to 90.00; the next
		// check requires it to travel along +z.
		Assert.Equal(90f, enemy.pro.rigidbody.velocity.magnitude, 2);
		Assert.True(enemy.pro.rigidbody.velocity.z > 0f);
	}

	[Fact]
	public void MovingEnemyFiresOncePerClipThenCrouchesUntilItDies () {
		Arena(5f);
		EnemyMovement enemy = Enemy<EnemyMovement>("Terror_L2_Moving(Clone)");
		RunUntil(() => enemy.pro != null, 6f);
		GameObject firstShot = enemy.pro;
		Assert.NotNull(firstShot);
		// After 0.7 more seconds pro holds a different object, so a new shot follows within that
		// time.
		Engine.Run(0.7f);
		Assert.NotSame(firstShot, enemy.pro);

		// Crouching shows as the collider turning off while "Down" plays; once IsDeadTrue arrives,
		// eight seconds pass with no new shot and the death clip no longer playing.
		RunUntil(() => !enemy.collider.enabled, 5f);
		Assert.False(enemy.collider.enabled);
		Assert.True(enemy.animation.IsPlaying("Down"));
		enemy.gameObject.SendMessage("IsDeadTrue");
		Engine.Step();
		Assert.True(enemy.animation.IsPlaying("Death"));
		GameObject lastShot = enemy.pro;
		Engine.Run(8f);
		Assert.Same(lastShot, enemy.pro);
		Assert.False(enemy.animation.IsPlaying("Death"));
	}

	[Fact]
	public void StandingEnemyHoldsItsSpotFiresThenSits () {
		Make("Player", "Player", 0f, 20f);
		EnemyMovementStanding enemy = Enemy<EnemyMovementStanding>("Terror_L1_Standing(Clone)", 3f);
		Engine.Step();
		Assert.True(enemy.animation.IsPlaying("Shot_Rifle"));
		Assert.NotNull(enemy.pro);
		Assert.True(enemy.collider.enabled);
		// The enemy is moved away by hand; one Step later it is exactly back at its spot (3, 0,
		// 0), so the script holds it in place.
		enemy.transform.position = new Vector3(9f, 0f, 9f);
		Engine.Step();
		Assert.Equal(0f, Travelled(enemy, 3f));
		GameObject firstShot = enemy.pro;
		Engine.Run(1f);
		Assert.NotSame(firstShot, enemy.pro);

		// Five seconds in all after it starts, the enemy sits in "Down" with its collider off, out
		// of reach of shots.
		Engine.Run(4f);
		Assert.True(enemy.animation.IsPlaying("Down"));
		Assert.False(enemy.collider.enabled);
	}

	[Fact]
	public void StandingEnemyStaysHittableSittingAtSomeWavesAndStopsWhenDead () {
		// At index 13 the seated enemy keeps its collider on, unlike the default index in the test
		// above.
		PlayerMovement.index = 13;
		Make("Player", "Player", 0f, 20f);
		EnemyMovementStanding enemy = Enemy<EnemyMovementStanding>("Terror_L1_Standing(Clone)", 3f);
		Engine.Run(5.1f);
		Assert.True(enemy.animation.IsPlaying("Down"));
		Assert.True(enemy.collider.enabled);

		GameObject lastShot = enemy.pro;
		enemy.gameObject.SendMessage("IsDeadTrue");
		Engine.Step();
		Assert.True(enemy.animation.IsPlaying("Death"));
		// Six seconds after death pro is still the last shot, so a dead enemy fires no more.
		Engine.Run(6f);
		Assert.Same(lastShot, enemy.pro);
	}

	[Fact]
	public void PatrollingEnemyWalksUntilTheFightThenTakesCoverAndFires () {
		Arena(5f);
		EnemyPatrolling enemy = Enemy<EnemyPatrolling>("Terror_L1(Clone)");
		Engine.Run(1f);
		// Precision 1, so 1.5 units in one second along x with z unchanged: the walk speed is
		// about 1.5 units a second.
		Assert.Equal(1.5f, Travelled(enemy, 0f), 1);
		Assert.Equal(0f, enemy.transform.position.z);
		Assert.True(enemy.animation.IsPlaying("Walk"));
		Assert.Null(enemy.pro);

		// Raising enemyFiring switches the walk to a run within 0.2 seconds and brings the enemy
		// to the cover point at x = 5 within two more.
		GamePlayController.enemyFiring = true;
		Engine.Run(0.2f);
		Assert.True(enemy.animation.IsPlaying("Run"));
		Engine.Run(2f);
		Assert.True(Travelled(enemy, 5f) <= 0.1f);
		Assert.NotNull(enemy.pro);
	}

	[Fact]
	public void PatrollingL2WalksAlongZAndOnlyL1HoldsFireForASittingPlayer () {
		Arena(5f);
		// Adds a second EnemPos1 spot at (5, 0, 5) next to the one Arena gives, for the second
		// enemy in this test.
		Make("Spot2", "EnemPos1", 5f, 5f);
		EnemyPatrolling l1 = Enemy<EnemyPatrolling>("Terror_L1(Clone)");
		EnemyPatrolling l2 = Enemy<EnemyPatrolling>("Terror_L2(Clone)", 10f);
		Engine.Run(1f);
		Assert.Equal(10f, l2.transform.position.x);
		Assert.Equal(1.5f, Travelled(l2, 10f), 1);

		// With the player sitting, L1 neither runs nor fires nor plays the rifle clip, while L2
		// still gets a shot off.
		PlayerController.sitting = true;
		GamePlayController.enemyFiring = true;
		Engine.Run(4f);
		Assert.False(l1.running);
		Assert.Null(l1.pro);
		Assert.False(l1.animation.IsPlaying("Shot_Rifle"));
		Assert.NotNull(l2.pro);
	}

	[Fact]
	public void LoopingPatrolEnemyWalksItsLoopUntilTheFightThenTakesCoverAndFires () {
		Arena(5f);
		EnemiesPatrolling enemy = Enemy<EnemiesPatrolling>("Terror_L1_Patrolling(Clone)");
		Engine.Run(1f);
		// This looping patroller starts out along +z, 1.5 units in the first second.
		Assert.Equal(1.5f, enemy.transform.position.z, 1);
		Assert.True(enemy.animation.IsPlaying("Walk"));

		GamePlayController.enemyFiring = true;
		Engine.Run(0.2f);
		Assert.True(enemy.animation.IsPlaying("Run"));
		Engine.Run(1.5f);
		Assert.True(Travelled(enemy, 5f) <= 0.1f);
		Assert.NotNull(enemy.pro);
		Assert.True(enemy.animation.IsPlaying("Shot_Rifle"));
		GameObject firstShot = enemy.pro;
		// 1.1 seconds after the first shot pro has changed, so fire repeats while in cover.
		Engine.Run(1.1f);
		Assert.NotSame(firstShot, enemy.pro);
	}

	[Fact]
	public void LoopingPatrolTurnsAtEachPointAndOnlyL1HoldsFireForASittingPlayer () {
		Arena(5f);
		Make("Spot2", "EnemPos1", 5f, 5f);
		EnemiesPatrolling l1 = Enemy<EnemiesPatrolling>("Terror_L1_Patrolling(Clone)");
		EnemiesPatrolling l2 = Enemy<EnemiesPatrolling>("Terror_L2_Patrolling(Clone)", 10f);
		Engine.Run(1f);
		// L2, placed at x = 10, walks +x at 1.5 units a second, unlike L1, which starts along z.
		Assert.Equal(11.5f, l2.transform.position.x, 1);
		Engine.Run(8.2f);
		// L1 set out along +z from x = 0, so a negative x after 9.2 seconds shows it has turned at
		// a loop point.
		Assert.True(l1.transform.position.x < 0f);

		PlayerController.sitting = true;
		GamePlayController.enemyFiring = true;
		Engine.Run(5f);
		Assert.False(l1.running);
		Assert.Null(l1.pro);
		GameObject l2Shot = l2.pro;
		Assert.NotNull(l2Shot);
		Engine.Run(1f);
		Assert.NotSame(l2Shot, l2.pro);
	}

	[Fact]
	public void MenuEnemiesWalkTheirLoopsAndOthersStayPut () {
		GameObject[] enemies = {
			Make("Terror_L1_MainMenu"), Make("Terror_L2_MainMenu", "Untagged", 40f),
			Make("Terror_L2_MainMenu", "Untagged", 80f), Make("Terror_L1_MainMenu", "Untagged", 120f),
			Make("Terror_MainMenu", "Untagged", 160f), Make("Terror_MainMenu", "Untagged", 200f)
		};
		// Even slots get EnemiesPatrollingMainMenu and odd ones MainMenuEnemyMovement, so each
		// script meets both a moving name and a Terror_MainMenu name.
		for (int i = 0; i < enemies.Length; i++) {
			enemies[i].AddComponent<Animation>();
			if (i % 2 == 0) enemies[i].AddComponent<EnemiesPatrollingMainMenu>();
			else enemies[i].AddComponent<MainMenuEnemyMovement>();
		}
		Engine.Run(1f);
		for (int i = 0; i < enemies.Length; i++) {
			// Object i was placed at x = 40 * i; the first four must be 1.5 units from there and
			// walking, while the two named Terror_MainMenu, one with each script, must not have
			// moved, so the name and not the script decides.
			float moved = Travelled(enemies[i].transform, 40f * i);
			Assert.Equal(i < 4 ? 1.5f : 0f, moved, 1);
			Assert.Equal(i < 4, enemies[i].animation.IsPlaying("Walk"));
		}
	}

	[Fact]
	public void EnemyShotHurtsThePlayerItHits () {
		GameObject player = Make("Player", "Player");
		player.AddComponent<PlayerHealth>();
		Projectile shot = Shot(player);
		Engine.Step();
		shot.gameObject.SendMessage("OnCollisionEnter", new Collision(player));
		// The 3 damage comes off a starting health of 100, as the miss test below shows by reading
		// 100 after a wall hit.
		Assert.Equal(97f, PlayerHealth.health);
		Engine.Step();
		// A destroyed object converts to false through the stub's bool operator, so this checks
		// the shot was destroyed on the Step after impact.
		Assert.False(shot.gameObject);
	}

	[Fact]
	public void EnemyShotThatMissesHurtsNobodyAndExpires () {
		GameObject player = Make("Player", "Player");
		player.AddComponent<PlayerHealth>();
		Projectile wallShot = Shot(player);
		Projectile stray = Shot(player);
		Engine.Step();
		wallShot.gameObject.SendMessage("OnCollisionEnter", new Collision(Make("Wall")));
		Engine.Step();
		Assert.False(wallShot.gameObject);
		Assert.Equal(100f, PlayerHealth.health);
		// destructionTime is 5, so the stray shot is still alive at 4.9 seconds and gone by 5.1.
		Engine.Run(4.9f);
		Assert.True(stray.gameObject);
		Engine.Run(0.2f);
		Assert.False(stray.gameObject);
	}

	/// <summary>
	/// Builds a shot with the damage 3 and method name SubtractHealth that the moving enemy's own
	/// shots carry, plus a five-second life.
	/// </summary>
	static Projectile Shot (GameObject player) {
		Projectile shot = Make("Shot").AddComponent<Projectile>();
		shot.playerTarget = player;
		shot.damage = 3f;
		shot.destructionTime = 5f;
		shot.damageMethodName = "SubtractHealth";
		return shot;
	}

	[Fact]
	public void HeadShotShowsItsTextAndKillsTheEnemy () {
		Arena(5f);
		EnemyPatrolling enemy = Enemy<EnemyPatrolling>("Terror_L1(Clone)");
		enemy.gameObject.AddComponent<enemyHealth>();
		GameObject head = Make("Head");
		head.AddComponent<ApplyDamage>().mainObject = enemy.gameObject;
		UILabel label = Make("HeadShot", "HeadShot").AddComponent<UILabel>();
		label.gameObject.AddComponent<DeactiveAfterTime>().headShot = label;
		Engine.Step();
		Assert.Equal("", label.text);

		Vector3 shotAt = enemy.transform.position;
		// Sending ApplyDamageCalled to the head object reaches the enemy through mainObject: the
		// label shows its text, enemyFiring is raised and the death clip plays.
		head.SendMessage("ApplyDamageCalled");
		Engine.Step();
		Assert.Equal("EXCELLENT SHOT COMMANDO", label.text);
		Assert.True(GamePlayController.enemyFiring);
		Assert.True(enemy.animation.IsPlaying("Death"));
		// After 1.1 seconds the text is cleared again, and the dead enemy has not moved from where
		// it was hit.
		Engine.Run(1.1f);
		Assert.Equal("", label.text);
		Assert.Equal(0f, Vector3.Distance(shotAt, enemy.transform.position));
	}

	[Fact]
	public void EnemyHitBelowItsHealthStartsTheFightWithoutKilling () {
		Arena(5f);
		EnemyMovement enemy = Enemy<EnemyMovement>("Terror_L1_Moving(Clone)");
		enemy.gameObject.AddComponent<enemyHealth>();
		Engine.Step();
		// 40 damage alone starts the fight but leaves the enemy alive; a further 60, 100 in all,
		// kills it.
		enemy.gameObject.SendMessage("ApplyDamageToThis", 40);
		Assert.True(GamePlayController.enemyFiring);
		Assert.False(enemy.isDead);
		enemy.gameObject.SendMessage("ApplyDamageToThis", 60);
		Assert.True(enemy.isDead);
	}
}

/*
 * Main registers three scene builders with Engine. StartMenu, LevelSelect and GamePlay therefore
 * get indexes 0, 1 and 2 in that order. Main then loads scene 0 and plays it frame by frame
 * through Engine.Step and Engine.Run. It fakes input by sending the messages a click, a mouse
 * release or a collision would send to objects found by name or tag. Each builder runs when Engine
 * loads its scene, making objects through Make and NewLabel and filling the public fields the game
 * scripts read. After each stage State prints one line, so the run reads as a log of the
 * playthrough.
 */
using System;
using UnityEngine;

/// <summary>
/// The host's part that Unity plays: builds the game's three scenes in code from the scripts, loads
/// the start menu and plays through to a level and back as a player would.
/// </summary>
static class Program {
	static void Main () {
		Engine.AddScene("StartMenu", StartMenu);
		Engine.AddScene("LevelSelect", LevelSelect);
		Engine.AddScene("GamePlay", GamePlay);

		// Engine builds a requested scene only at the end of a frame and starts its behaviours on
		// the next frame, hence the two steps before reading the state.
		Application.LoadLevel(0);
		Engine.Step();
		Engine.Step();
		State("start menu loaded");

		GameObject.Find("StartButton").SendMessage("OnClick");
		// Run(3f) is 150 steps of 0.02 s, and the later Run(16f) is 800 more.
		Engine.Run(3f);
		State("start clicked, cutscene playing");
		Engine.Run(16f);
		State("cutscene over");

		GameObject.Find("Level1").SendMessage("OnClick");
		// GamePlay is index 2, and up to 20 frames (0.4 s) are allowed for its load. The extra
		// step lets the new scene's behaviours get Start.
		for (int i = 0; i < 20 && Application.loadedLevel != 2; i++) Engine.Step();
		Engine.Step();
		State("level 1 clicked and loaded");

		GameObject shot = null;
		// This waits up to 500 frames, 10 s of game time, for a fired copy, which
		// Engine.Instantiate names after the prefab plus (Clone). If none appears, shot stays null
		// and the SendMessage below throws.
		for (int i = 0; i < 500 && shot == null; i++) {
			Engine.Step();
			shot = GameObject.Find("Shot(Clone)");
		}
		State("enemy in cover and firing");

		// No collision is detected, so the hit is delivered by hand, naming the first
		// Player-tagged object. Projectile passes its damage on only when that object is its
		// playerTarget, and destroys itself either way.
		shot.SendMessage("OnCollisionEnter", new Collision(GameObject.FindGameObjectWithTag("Player")));
		Engine.Step();
		State("projectile hit the player");

		GameObject.Find("Head").SendMessage("ApplyDamageCalled");
		Engine.Step();
		State("head shot");

		// EasyButton's OnMouseUp raises On_ButtonUp with the name ExitButton for any subscribed
		// handlers.
		GameObject.Find("ExitButton").SendMessage("OnMouseUp");
		Engine.Step();
		State("exit released");
	}

	static void State (string step) {
		UILabel level = Label("LevelNumber"), wave = Label("WaveNumber"), headShot = Label("HeadShot");
		GameObject enemy = GameObject.Find("Terror_L1_Moving(Clone)");
		string enemyState = "-";
		if (enemy) {
			// Vector3 prints one decimal per axis, so this reads like "(6.0, 0.0, 2.0) playing
			// Run".
			enemyState = enemy.transform.position + " playing";
			foreach (string clip in new[] { "Run", "Shot_Rifle", "Down", "Death" })
				if (enemy.animation.IsPlaying(clip)) enemyState += " " + clip;
		}
		// PlayerHealth.health is static and outlives the scene, so it is shown only while a Player
		// object exists.
		Console.WriteLine("== " + step + ": scene " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\""
			+ " | HUD level " + (level ? level.text : "-") + " wave " + (wave ? wave.text : "-")
			+ " | player health " + (GameObject.Find("Player") ? PlayerHealth.health.ToString() : "-")
			+ " | enemy " + enemyState + " | head shot \"" + (headShot ? headShot.text : "-") + "\"");
	}

	static UILabel Label (string name) {
		GameObject go = GameObject.Find(name);
		return go ? go.GetComponent<UILabel>() : null;
	}

	static GameObject Make (string name, string tag = "Untagged", float x = 0f, float z = 0f) {
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, 0f, z);
		return go;
	}

	static UILabel NewLabel (string name, string tag = "Untagged") {
		return Make(name, tag).AddComponent<UILabel>();
	}

	static void StartMenu () {
		MainMenuGamePlay menu = Make("MainMenu").AddComponent<MainMenuGamePlay>();
		menu.startButton = Make("StartButton");
		menu.moreGames = Make("MoreGames");
		menu.skipButton = Make("SkipButton");
		menu.startGamePanel = Make("StartGamePanel");
		menu.skipAnimPanel = Make("SkipAnimPanel");
		menu.animCamera = Make("AnimCamera");
		menu.mainCamera = Make("MainCamera");
		// The car starts 40 units left of the origin, where its CarStop target is made.
		menu.carObject = Make("Car", "Untagged", -40f);
		menu.carObject.AddComponent<transformCar>().posOne = Make("CarStop");
		menu.labelOne = NewLabel("LabelOne");
		menu.labelTwo = NewLabel("LabelTwo");
		menu.labelThree = NewLabel("LabelThree");
		menu.labelFour = NewLabel("LabelFour");
		menu.admobinter = Make("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
		GameObject l1 = Make("Terror_L1_MainMenu", "Enemy", 10f, 30f);
		l1.AddComponent<Animation>();
		l1.AddComponent<EnemiesPatrollingMainMenu>();
		GameObject l2 = Make("Terror_L2_MainMenu", "Enemy", -10f, 30f);
		l2.AddComponent<Animation>();
		l2.AddComponent<MainMenuEnemyMovement>();
	}

	static void LevelSelect () {
		LevelController picker = Make("LevelController").AddComponent<LevelController>();
		for (int i = 1; i <= 12; i++) {
			// This sets the public fields button1 to button12 and lock1 to lock12 by name. If
			// LevelController lacks one, GetField gives null and SetValue throws.
			typeof(LevelController).GetField("button" + i).SetValue(picker, Make("Level" + i));
			typeof(LevelController).GetField("lock" + i).SetValue(picker, Make("Lock" + i));
		}
		picker.homeButton = Make("Home");
		picker.loadSlider = Make("LoadSlider").AddComponent<UISlider>();
		picker.loadingPanel = Make("LoadingPanel");
		picker.levelPanel = Make("LevelPanel");
	}

	static void GamePlay () {
		Make("Player", "Player", 0f, 20f).AddComponent<PlayerHealth>();
		Make("GamePlayController").AddComponent<GamePlayController>();
		Make("Positions", "EnePos").AddComponent<PositionHandler>();
		Make("CoverSpot", "EnemPos1", 6f, 2f);

		// The enemy is named as a clone because that is the name State looks up.
		GameObject enemy = Make("Terror_L1_Moving(Clone)", "Enemy");
		enemy.AddComponent<Animation>();
		enemy.AddComponent<AudioSource>();
		enemy.AddComponent<Collider>();
		enemy.AddComponent<enemyHealth>();
		EnemyMovement movement = enemy.AddComponent<EnemyMovement>();
		movement.GunOutLet = Make("GunOutLet");
		movement.PorjectilePrefabe = Make("Shot");
		movement.PorjectilePrefabe.AddComponent<Collider>();
		// Inactive objects are skipped by Find, so only fired copies, which start active, match
		// Shot(Clone).
		movement.PorjectilePrefabe.SetActive(false);
		Make("Head").AddComponent<ApplyDamage>().mainObject = enemy;

		UILabel headShot = NewLabel("HeadShot", "HeadShot");
		headShot.gameObject.AddComponent<DeactiveAfterTime>().headShot = headShot;
		WaveLevelUI hud = Make("WaveLevelUI").AddComponent<WaveLevelUI>();
		hud.levelNumber = NewLabel("LevelNumber");
		hud.waveNumber = NewLabel("WaveNumber");
		Make("LowHealthBlink").AddComponent<DelayToAudio>().mainObj = Make("LowHealthSound");
		GameObject exit = Make("ExitButton");
		exit.AddComponent<EasyButton>();
		exit.AddComponent<ExitButton>();
	}
}

/*
 * Exercises the main menu, the intro and the level intros: cameras and panels switched on start,
 * on skip or on timeout, the interstitial shown unless ShowOnce is set, timeScale raised by
 * animControl and restored, and level intros that run only when their LevelController flag is set.
 * Menu, Intro and LevelIntro build the objects and fill the script's fields, LevelIntro by
 * reflection, then the tests send clicks and run time.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	/// <summary>
	/// Registers StartMenu and LevelSelect as scenes 0 and 1 and steps once, so tests see the menu
	/// after its first frame.
	/// </summary>
	MainMenuGamePlay Menu () {
		Engine.AddScene("StartMenu", () => { });
		Engine.AddScene("LevelSelect", () => { });
		MainMenuGamePlay menu = Make("MainMenu").AddComponent<MainMenuGamePlay>();
		menu.startButton = Make("StartButton");
		menu.moreGames = Make("MoreGames");
		menu.skipButton = Make("SkipButton");
		menu.startGamePanel = Make("StartGamePanel");
		menu.skipAnimPanel = Make("SkipAnimPanel");
		menu.animCamera = Make("AnimCamera");
		menu.mainCamera = Make("MainCamera");
		menu.carObject = Make("Car");
		menu.labelOne = Make("LabelOne").AddComponent<UILabel>();
		menu.labelTwo = Make("LabelTwo").AddComponent<UILabel>();
		menu.admobinter = Make("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
		Engine.Step();
		return menu;
	}

	[Fact]
	public void StartPlaysTheCutsceneThenLoadsTheLevelPicker () {
		MainMenuGamePlay menu = Menu();
		// With no ShowOnce set, the first frame shows one interstitial; the next test sets it to 1
		// and sees none.
		Assert.Equal(1, menu.admobinter.interstitialsShown);
		Assert.False(menu.carObject.activeSelf);

		menu.startButton.SendMessage("OnClick");
		Assert.True(menu.animCamera.activeSelf);
		Assert.True(menu.skipAnimPanel.activeSelf);
		Assert.True(menu.carObject.activeSelf);
		Assert.False(menu.mainCamera.activeSelf);
		Assert.False(menu.startGamePanel.activeSelf);
		// At 7.1 seconds the first label is blank and the second shows its line; LevelSelect loads
		// between 17.9 and 18.1 seconds.
		Engine.Run(7.1f);
		Assert.Equal("", menu.labelOne.text);
		Assert.Equal("You have command to take them out and clear the city", menu.labelTwo.text);
		Engine.Run(10.8f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("LevelSelect", Application.loadedLevelName);
	}

	[Fact]
	public void InterstitialShowsOnceAndMoreGamesAndSkipAnswerAtOnce () {
		PlayerPrefs.SetInt("ShowOnce", 1);
		MainMenuGamePlay menu = Menu();
		Assert.Equal(0, menu.admobinter.interstitialsShown);

		menu.moreGames.SendMessage("OnClick");
		// OpenURL only logs in the stub, so the URL is read back from Engine.Log.
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Developer", Engine.Log);
		menu.skipButton.SendMessage("OnClick");
		Engine.Step();
		Assert.Equal("LevelSelect", Application.loadedLevelName);
	}

	static AnimController Intro () {
		GameObject go = Make("Intro");
		go.AddComponent<Animator>();
		AnimController intro = go.AddComponent<AnimController>();
		intro.animCamera = Make("AnimCamera");
		intro.mainCamera = Make("MainCamera");
		intro.startGamePanel = Make("StartGamePanel");
		intro.loadingPanel = Make("LoadingPanel");
		intro.skipAnimButton = Make("SkipAnimButton");
		intro.skipAnimPanel = Make("SkipAnimPanel");
		Engine.Step();
		return intro;
	}

	[Fact]
	public void IntroPlaysUntilSkipped () {
		AnimController intro = Intro();
		Assert.True(intro.animCamera.activeSelf);
		Assert.True(intro.skipAnimPanel.activeSelf);
		Assert.False(intro.mainCamera.activeSelf);
		Assert.False(intro.startGamePanel.activeSelf);
		Assert.False(intro.loadingPanel.activeSelf);

		intro.skipAnimButton.SendMessage("OnClick");
		Assert.True(intro.mainCamera.activeSelf);
		Assert.True(intro.startGamePanel.activeSelf);
		Assert.False(intro.animCamera.activeSelf);
		Assert.False(intro.skipAnimPanel.activeSelf);
		// Skipping turns the Animator off as well as switching cameras and panels.
		Assert.False(intro.GetComponent<Animator>().enabled);
	}

	[Fact]
	public void IntroEndsAfterAMinuteAndAnimControlSpeedsTimeUp () {
		AnimController intro = Intro();
		Animator animator = intro.GetComponent<Animator>();
		// The intro is still on at 59 seconds and over by 60.1.
		Engine.Run(59f);
		Assert.True(intro.animCamera.activeSelf);
		Engine.Run(1.1f);
		Assert.True(intro.mainCamera.activeSelf);
		Assert.True(intro.startGamePanel.activeSelf);
		Assert.False(animator.enabled);

		animator.enabled = true;
		// animControl sets timeScale to 15 and turns the Animator off; the next Step brings
		// timeScale back to 1.
		intro.gameObject.SendMessage("animControl");
		Assert.Equal(15f, Time.timeScale);
		Assert.False(animator.enabled);
		Engine.Step();
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// Both level intro types are filled the same way through public fields with the same names;
	/// playPanel starts inactive so the handover can be seen.
	/// </summary>
	static T LevelIntro<T> () where T : MonoBehaviour {
		GameObject go = Make(typeof(T).Name);
		go.AddComponent<Animator>();
		T intro = go.AddComponent<T>();
		foreach (string field in new[] { "animCamera", "mainCamera", "gamePanel", "playPanel", "skipAnimButton", "skipAnimPanel" })
			Set(intro, field, Make(typeof(T).Name + "." + field));
		Part(intro, "playPanel").SetActive(false);
		return intro;
	}

	/// <summary>
	/// Reads a public field by name, so one loop can check either intro type.
	/// </summary>
	static GameObject Part (object intro, string field) {
		return (GameObject)intro.GetType().GetField(field).GetValue(intro);
	}

	[Fact]
	public void LevelTwoAndThreeIntrosHandOverToPlayAfterTwelveSeconds () {
		LevelController.canStart2 = LevelController.canStart3 = true;
		GamePlayController.currentTime = GamePlayController.currentTime1 = 50f;
		GamePlayController.enemyFiring = true;
		Make("GamePlayController").AddComponent<GamePlayController>();
		// With currentTime 50, a second of play clears enemyFiring.
		Engine.Run(1f);
		Assert.False(GamePlayController.enemyFiring);
		gamePlayAnimation2 two = LevelIntro<gamePlayAnimation2>();
		gamePlayAnimation3 three = LevelIntro<gamePlayAnimation3>();
		Engine.Step();
		foreach (MonoBehaviour intro in new MonoBehaviour[] { two, three }) {
			Assert.True(Part(intro, "animCamera").activeSelf);
			Assert.False(Part(intro, "mainCamera").activeSelf);
			Assert.False(Part(intro, "gamePanel").activeSelf);
		}
		// Neither intro has handed over by 10.8 seconds after the first Step; by 11 both have
		// shown playPanel and the main camera and turned their Animator off.
		Engine.Run(10.8f);
		Assert.False(two.playPanel.activeSelf);
		Engine.Run(0.2f);
		foreach (MonoBehaviour intro in new MonoBehaviour[] { two, three }) {
			Assert.True(Part(intro, "playPanel").activeSelf);
			Assert.True(Part(intro, "mainCamera").activeSelf);
			Assert.False(Part(intro, "animCamera").activeSelf);
			Assert.False(intro.GetComponent<Animator>().enabled);
		}

		// An intro sped up by animControl and not skipped ends at normal speed.
		foreach (MonoBehaviour intro in new MonoBehaviour[] { two, three }) {
			// Only the intro under test has its flag set, and currentTime is moved up to now
			// before animControl.
			LevelController.canStart2 = intro == two;
			LevelController.canStart3 = intro == three;
			GamePlayController.currentTime = GamePlayController.currentTime1 = Time.timeSinceLevelLoad;
			intro.gameObject.SendMessage("animControl");
			Assert.Equal(15f, Time.timeScale);
			Engine.Run(1f);
			Assert.Equal(1f, Time.timeScale);
		}
	}

	[Fact]
	public void LevelIntroSkipsRestoresSpeedAndWaitsForItsFlag () {
		LevelController.canStart2 = true;
		gamePlayAnimation2 two = LevelIntro<gamePlayAnimation2>();
		gamePlayAnimation3 three = LevelIntro<gamePlayAnimation3>();
		Engine.Step();
		// Without its flag, the level 3 intro shows the game panel and main camera at once.
		Assert.True(three.gamePanel.activeSelf);
		Assert.True(three.mainCamera.activeSelf);

		two.gameObject.SendMessage("animControl");
		Assert.Equal(15f, Time.timeScale);
		// The level 2 Animator stays on after animControl; skipping then restores timeScale 1 and
		// turns it off.
		Assert.True(two.anim.enabled);
		two.skipAnimButton.SendMessage("OnClick");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(two.gamePanel.activeSelf);
		Assert.True(two.mainCamera.activeSelf);
		Assert.False(two.animCamera.activeSelf);
		Assert.False(two.skipAnimPanel.activeSelf);
		Assert.False(two.anim.enabled);

		LevelController.canStart3 = true;
		// anim is set here from the Animator on the object before animControl reads it; with
		// canStart3 set, animControl speeds time to 15 and turns that Animator off.
		three.anim = three.GetComponent<Animator>();
		three.gameObject.SendMessage("animControl");
		Assert.Equal(15f, Time.timeScale);
		Assert.False(three.anim.enabled);
	}
}

/*
 * Checks HUD scripts: level and wave labels taken from PlayerMovement.index, timed shot texts, the
 * low-health blink, the blood splash, the frame-rate label and the exit button. Tests set the
 * static values these scripts read, step the engine and compare labels, active flags or the loaded
 * level name.
 */
using UnityEngine;
using Xunit;

public class HudTests : SceneTest {
	[Fact]
	public void WaveHudShowsLevelAndWaveOfTheIndex () {
		WaveLevelUI hud = Make("HUD").AddComponent<WaveLevelUI>();
		hud.levelNumber = Make("Level").AddComponent<UILabel>();
		hud.waveNumber = Make("Wave").AddComponent<UILabel>();
		PlayerMovement.index = 12;
		Engine.Step();
		// Index 12 shows level 2, wave 4 and index 14 shows level 3, wave 1.
		Assert.Equal(new[] { "2", "4" }, new[] { hud.levelNumber.text, hud.waveNumber.text });
		PlayerMovement.index = 14;
		Engine.Step();
		Assert.Equal(new[] { "3", "1" }, new[] { hud.levelNumber.text, hud.waveNumber.text });

		PlayerMovement.index = 15;
		Engine.Step();
		// The last check runs at timeScale 2 with index 0 and still expects level 3, wave 1.
		Time.timeScale = 2f;
		PlayerMovement.index = 0;
		Engine.Step();
		Assert.Equal(new[] { "3", "1" }, new[] { hud.levelNumber.text, hud.waveNumber.text });
	}

	[Fact]
	public void BodyShotTextShowsForASecond () {
		UILabel label = Make("BodyShot").AddComponent<UILabel>();
		label.gameObject.AddComponent<DeactivateAfterTime>().bodyShot = label;
		Engine.Step();
		label.gameObject.SendMessage("StartDisplayText");
		Engine.Step();
		Assert.Equal("GOOD SHOT", label.text);
		Engine.Run(0.9f);
		Assert.Equal("GOOD SHOT", label.text);
		Engine.Run(0.2f);
		// The text stays through 0.9 seconds and is cleared by 1.1.
		Assert.Equal("", label.text);
	}

	[Fact]
	public void LowHealthBlinkFollowsTheHealthBands () {
		GameObject blink = Make("Blink");
		Make("LowHealth").AddComponent<DelayToAudio>().mainObj = blink;
		// The odd entries (68, 47, 28, 8) expect the blink on and the others (80, 60, 40, 20, 3)
		// expect it off, so each on band lies between a pair of neighbouring values.
		float[] healths = { 80f, 68f, 60f, 47f, 40f, 28f, 20f, 8f, 3f };
		for (int i = 0; i < healths.Length; i++) {
			PlayerHealth.health = healths[i];
			Engine.Step();
			Assert.Equal(i % 2 == 1, blink.activeSelf);
		}
	}

	[Fact]
	public void BloodSplashShowsOnlyAtNormalSpeedAndIsSetOnAChange () {
		GameObject splash = Make("Splash");
		Make("Blood").AddComponent<bloodSpashOnOff>().bloodSplash = splash;
		splash.SetActive(false);
		Engine.Step();
		Assert.True(splash.activeSelf);
		Time.timeScale = 0.5f;
		Engine.Step();
		Assert.False(splash.activeSelf);
		// Turned on by hand at half speed, the splash stays on, so the script writes it only when
		// the speed changes, not every frame.
		splash.SetActive(true);
		Engine.Step();
		Assert.True(splash.activeSelf);
		Time.timeScale = 1f;
		Engine.Step();
		Assert.True(splash.activeSelf);
	}

	[Fact]
	public void FrameRateLabelReadsTheMeanRate () {
		FramesPerSecond counter = Make("FPS").AddComponent<FramesPerSecond>();
		Engine.Run(0.6f);
		// The mean rate is shown with two decimals.
		Assert.Equal("50.00", counter.fps);
	}

	[Fact]
	public void ExitButtonReleasedLoadsTheStartMenu () {
		Engine.AddScene("StartMenu", () => { });
		GameObject button = Make("Exit");
		button.AddComponent<EasyButton>();
		button.AddComponent<ExitButton>();
		GameObject fire = Make("Fire");
		fire.AddComponent<EasyButton>();
		// An EasyButton without ExitButton loads nothing; the level change shows only after the
		// Step, since loads happen at the end of the frame.
		fire.SendMessage("OnMouseUp");
		Engine.Step();
		Assert.Null(Application.loadedLevelName);
		button.SendMessage("OnMouseUp");
		Engine.Step();
		Assert.Equal("StartMenu", Application.loadedLevelName);
	}

	[Fact]
	public void DisabledExitButtonLoadsNothing () {
		Engine.AddScene("StartMenu", () => { });
		GameObject button = Make("Exit");
		button.AddComponent<EasyButton>();
		// A disabled ExitButton must ignore OnMouseUp.
		button.AddComponent<ExitButton>().enabled = false;
		button.SendMessage("OnMouseUp");
		Engine.Step();
		Assert.Null(Application.loadedLevelName);
	}
}

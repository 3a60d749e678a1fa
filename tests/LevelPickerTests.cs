/*
 * Drives LevelController with twelve button and lock objects set by field name through Set, three
 * scenes in build order StartMenu, LevelSelect and Game, and a loading panel and slider. Tests
 * choose the unlocked range with PlayerPrefs PlayerIndex, click buttons and check which levels
 * open, what gets stored and how the background load fills the slider.
 */
using UnityEngine;
using Xunit;

public class LevelPickerTests : SceneTest {
	readonly LevelController picker;
	readonly UISlider slider;

	public LevelPickerTests () {
		Engine.AddScene("StartMenu", () => { });
		Engine.AddScene("LevelSelect", () => { });
		Engine.AddScene("Game", () => { });
		picker = Make("LevelController").AddComponent<LevelController>();
		for (int i = 1; i <= 12; i++) {
			Set(picker, "button" + i, Make("Level" + i));
			Set(picker, "lock" + i, Make("Lock" + i));
		}
		picker.homeButton = Make("Home");
		picker.loadingPanel = Make("LoadingPanel");
		picker.levelPanel = Make("LevelPanel");
		picker.loadSlider = slider = Make("Slider").AddComponent<UISlider>();
	}

	[Fact]
	public void OpenLevelLoadsTheGameSceneInTheBackground () {
		PlayerPrefs.SetInt("PlayerIndex", 2);
		Engine.Step();
		// PlayerIndex 2 unlocks levels up to 3: lock3 is off, lock4 on, and clicking button 4 does
		// nothing.
		Assert.False(picker.lock3.activeSelf);
		Assert.True(picker.lock4.activeSelf);
		Assert.False(picker.loadingPanel.activeSelf);

		picker.button4.SendMessage("OnClick");
		Assert.False(picker.loadingPanel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelNumber"));

		picker.button3.SendMessage("OnClick");
		// Level 3 stores LevelNumber 3, sets index 13 and raises canStart3.
		Assert.Equal(3, PlayerPrefs.GetInt("LevelNumber"));
		Assert.Equal(13, PlayerMovement.index);
		Assert.True(LevelController.canStart3);
		Assert.True(picker.loadingPanel.activeSelf);
		Engine.Run(0.04f);
		Assert.InRange(slider.sliderValue, 0.1f, 0.9f);
		Engine.Run(0.1f);
		Assert.Equal(1f, slider.sliderValue);
		// The slider is partway at 0.04 seconds and full by 0.14, and scene index 2, Game, has
		// loaded.
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LevelsStayLockedAwayFromNormalSpeedAndHomeGoesBack () {
		PlayerPrefs.SetInt("PlayerIndex", 11);
		// Away from normal speed even level 2 stays locked, but button 1 still opens, restores
		// timeScale 1 and sets index 0; after a normal-speed Step, PlayerIndex 11 unlocks level
		// 12.
		Time.timeScale = 0.5f;
		Engine.Step();
		Assert.True(picker.lock2.activeSelf);
		picker.button2.SendMessage("OnClick");
		Assert.False(picker.loadingPanel.activeSelf);

		picker.button1.SendMessage("OnClick");
		Assert.True(picker.loadingPanel.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0, PlayerMovement.index);
		Engine.Step();
		Assert.False(picker.lock12.activeSelf);
		picker.homeButton.SendMessage("OnClick");
		Engine.Step();
		Assert.Equal("StartMenu", Application.loadedLevelName);
	}
}

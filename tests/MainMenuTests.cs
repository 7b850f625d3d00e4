/*
 * Checks how the main menu seeds PlayerPrefs on first run and what clicks on its four boxes and
 * Escape lead to. Menu fills a Main_Scene_button's save arrays before its first frame, so its
 * Start sees those values.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest {
	static Main_Scene_button Menu(int points, int hp) {
		Main_Scene_button menu = new GameObject("Main").AddComponent<Main_Scene_button>();
		menu.Save_point = points;
		menu.Save_HP[3] = hp;
		menu.Save_Mass[3] = 20;
		menu.Save_Speed[7] = 30;
		menu.Save_Scale[0] = 2;
		return menu;
	}

	static void Ranks(int rank) {
		for (int i = 1; i <= 5; i++) {
			Assert.Equal(rank, PlayerPrefs.GetInt("RANK_" + i));
			Assert.Equal(rank, PlayerPrefs.GetInt("EVENT_RANK_" + i));
		}
	}

	[Fact]
	public void FreshInstallSeedsFlagRanksAndGear() {
		Menu(5, 40);
		Frames(1f / 60);
		// On empty PlayerPrefs, Start writes the flag 2, rank 99 into all five RANK_ and
		// EVENT_RANK_ keys, and the menu's gear and points.
		Assert.Equal(2, PlayerPrefs.GetInt("RoboFighter"));
		Ranks(99);
		Assert.Equal(40, PlayerPrefs.GetInt("Save_Hp_3"));
		Assert.Equal(20, PlayerPrefs.GetInt("Save_Mass3"));
		Assert.Equal(30, PlayerPrefs.GetInt("Save_Speed7"));
		Assert.Equal(2, PlayerPrefs.GetInt("Select_Scale0"));
		Assert.Equal(5, PlayerPrefs.GetInt("Save_point"));
	}

	[Fact]
	public void LaterStartKeepsSavedGear_ClearDataResetsRanksAndGear() {
		Menu(5, 40);
		Frames(1f / 60);
		PlayerPrefs.SetInt("RANK_1", 3);
		PlayerPrefs.SetInt("EVENT_RANK_5", 4);
		// A second menu that starts once the flag is set leaves the saved gear, points and ranks
		// as they were; setting Clear_data to 1 makes a start seed them again from that menu's
		// values.
		Menu(9, 60);
		Frames(1f / 60);
		Assert.Equal(40, PlayerPrefs.GetInt("Save_Hp_3"));
		Assert.Equal(5, PlayerPrefs.GetInt("Save_point"));
		Assert.Equal(3, PlayerPrefs.GetInt("RANK_1"));

		Menu(9, 60).Clear_data = 1;
		Frames(1f / 60);
		Ranks(99);
		Assert.Equal(60, PlayerPrefs.GetInt("Save_Hp_3"));
		Assert.Equal(9, PlayerPrefs.GetInt("Save_point"));
	}

	static void Scene() {
		MainCamera();
		string[] buttons = { "b_url", "b_ranking", "b_start", "b_event" };
		for (int i = 0; i < buttons.Length; i++)
			Box(buttons[i], new Vector3(i * 5 - 8, 0, 20));
		new GameObject("Main").AddComponent<Main_Scene_button>();
	}

	[Fact]
	public void StartLoadsStartBoxAfterOneSecond() {
		Scene();
		Click(GameObject.Find("b_start"));
		Frames(0.95f);
		Assert.Null(Application.loadedLevelName);
		Frames(0.1f);
		Assert.Equal("Start_box", Application.loadedLevelName);
	}

	[Fact]
	public void UrlOpensOnce_ThenStartStillWaitsItsSecond() {
		Scene();
		Click(GameObject.Find("b_url"));
		Frames(1.5f);
		// One click opens the page just once over 1.5 s of frames, and the later start click still
		// waits its full second.
		Assert.Equal(new[] { "http://www.fighter-games.example/" }, Application.openedURLs);
		Click(GameObject.Find("b_start"));
		Frames(0.5f);
		Assert.Null(Application.loadedLevelName);
		Frames(0.6f);
		Assert.Equal("Start_box", Application.loadedLevelName);
		Assert.Single(Application.openedURLs);
	}

	[Fact]
	public void EmptyClickChangesNothing_EscapeAsksToQuit() {
		Scene();
		// Screen point (5, 5) is meant to meet none of the four boxes.
		Input.mousePosition = new Vector3(5, 5, 0);
		Input.fire1 = true;
		Frames(1.5f);
		Assert.Null(Application.loadedLevelName);
		Assert.Empty(Application.openedURLs);
		Assert.False(Application.quitAsked);
		Input.keyDown = KeyCode.Escape;
		Frames(1f / 60);
		Assert.True(Application.quitAsked);
	}
}

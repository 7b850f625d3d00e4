/*
 * Drives the robot-select screen through its buttons and checks the station, the shown digits,
 * PlayerPrefs and the level it leaves for. Gear builds the Select_Manager with its digits, menu
 * parts, sound and a row of button boxes, then steps one frame so the saved values are already
 * read and shown. The digits go in pairs, ones digit first: hp in NS[0] and NS[1], then mass,
 * speed, scale, and the points left in NS[8] and NS[9].
 */
using UnityEngine;
using Xunit;

public class GearSelectTests : SceneTest {
	static readonly string[] buttons = { "next_Left", "next_right", "point_hp", "point_mass", "point_speed", "point_scale", "button_fight", "event_fight", "Back" };

	static Select_Manager Gear(int station) {
		Select_Manager select = new GameObject("Select").AddComponent<Select_Manager>();
		select.Cam = MainCamera();
		select.Select_Station = station;
		select.Select_Station_Max = 8;
		for (int i = 0; i < 10; i++) {
			GameObject digit = new GameObject("NS" + i);
			digit.AddComponent<Renderer>();
			select.NS[i] = digit.AddComponent<Number_Show>();
		}
		for (int i = 0; i < 5; i++)
			select.RM[i] = new GameObject("RM" + i).AddComponent<Rotate_menu>();
		select.Sound = new GameObject("Sound").AddComponent<AudioSource>();
		for (int i = 0; i < buttons.Length; i++)
			Box(buttons[i], new Vector3(i * 8 - 80, 10, 200));
		Frames(1f / 60);
		return select;
	}

	static void Press(string button) {
		Click(GameObject.Find(button));
		Frames(1f / 60);
	}

	static int[] Digits(Select_Manager select) {
		int[] digits = new int[10];
		for (int i = 0; i < 10; i++)
			digits[i] = select.NS[i].number;
		return digits;
	}

	[Fact]
	public void BrowseVisitsEveryRobotInTurn_WrappingBothWays() {
		PlayerPrefs.SetInt("Save_Hp_1", 23);
		Select_Manager select = Gear(0);
		Press("next_Left");
		Assert.True(select.Sound.isPlaying);
		Frames(0.5f);
		// Two presses half a second apart take the station only from 0 to 1. The 23 saved for
		// robot 1 is still unshown 0.85 s later and shows as 3, 2 after 0.2 s more, so a change
		// lasts about 1.5 s.
		Press("next_Left");
		Assert.Equal(1, select.Select_Station);
		Assert.True(select.RM[4].on);
		Assert.NotEqual(1f, select.RM[0].transform.up.y, 2);
		Frames(0.85f);
		Assert.Equal(0, select.NS[1].number);
		Frames(0.2f);
		Assert.Equal(new[] { 3, 2 }, new[] { select.NS[0].number, select.NS[1].number });
		Near(new Vector3(-35, 10, 1), select.Cam.transform.position);
		Near(Vector3.up, select.RM[0].transform.up);

		// next_Left counts up and wraps from 7 to 0, and next_right counts down and wraps from 0
		// to 7, since Select_Station_Max is 8; the 1.6 s wait lets each change end before the next
		// press.
		foreach (int[] way in new[] { new[] { 2, 3, 4, 5, 6, 7, 0 }, new[] { 7, 6, 5, 4, 3, 2, 1, 0 } })
			foreach (int station in way) {
				Press(way[0] == 2 ? "next_Left" : "next_right");
				Assert.Equal(station, select.Select_Station);
				Frames(1.6f);
			}

		// A slow frame that steps past the end of the change still ends it.
		Press("next_Left");
		Frames(1.4f);
		Engine.Step(0.2f);
		Press("next_Left");
		Assert.Equal(2, select.Select_Station);
	}

	[Fact]
	public void SpendAddsToThisRobot_WhileAPointIsLeftAndBelowTheCap() {
		PlayerPrefs.SetInt("Save_point", 5);
		PlayerPrefs.SetInt("Save_Hp_0", 96);
		PlayerPrefs.SetInt("Save_Mass0", 49);
		PlayerPrefs.SetInt("Save_Speed0", 69);
		PlayerPrefs.SetInt("Select_Scale0", 19);
		Select_Manager select = Gear(0);
		Press("point_hp");
		Assert.Equal(new[] { 7, 9, 9, 4, 9, 6, 9, 1, 4, 0 }, Digits(select));
		Press("point_mass");
		// Mass stops at 50: only one of the two mass presses adds and spends. The five points go
		// to hp, mass, speed and scale, leaving 1, so of the last two hp presses only the first
		// still finds a point.
		Press("point_mass");
		Press("point_speed");
		Press("point_scale");
		Assert.Equal(new[] { 7, 9, 0, 5, 0, 7, 0, 2, 1, 0 }, Digits(select));
		Press("point_hp");
		Press("point_hp");
		Assert.Equal(new[] { 98, 50, 70, 20, 0 }, new[] { select.Save_HP[0], select.Save_Mass[0], select.Save_Speed[0], select.Save_Scale[0], select.Save_point });
	}

	[Theory]
	[InlineData("button_fight", "GameMain", 2)]
	[InlineData("event_fight", "Event_GameMain", 2)]
	[InlineData("Back", "MainScene", -1)]
	public void LeaveSavesTheGear_ThenLoadsAfterOneSecond(string button, string level, int gear) {
		PlayerPrefs.SetInt("Save_point", 3);
		PlayerPrefs.SetInt("Save_Hp_2", 47);
		Select_Manager select = Gear(2);
		Assert.Equal(new[] { 7, 4 }, new[] { select.NS[0].number, select.NS[1].number });
		Press("point_hp");
		Frames(1.1f);
		// Leaving saves the spent point at once (hp 47 to 48, points 3 to 2), swells the button's
		// scale, and loads the level between 0.9 and 1.05 s later; Back leaves SELECT_GEAR unset,
		// so the default -1 is read.
		Press(button);
		Assert.Equal(48, PlayerPrefs.GetInt("Save_Hp_2"));
		Assert.Equal(2, PlayerPrefs.GetInt("Save_point"));
		Frames(0.5f);
		Assert.True(GameObject.Find(button).transform.localScale.x > 4.05f);
		Frames(0.4f);
		Assert.Null(Application.loadedLevelName);
		Frames(0.15f);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Equal(gear, PlayerPrefs.GetInt("SELECT_GEAR", -1));
		Near(new Vector3(4, 4, 1), GameObject.Find(button).transform.localScale);
	}

	[Fact]
	public void DigitShowsItsNumberImage() {
		GameObject digit = new GameObject("NS");
		Renderer renderer = digit.AddComponent<Renderer>();
		digit.AddComponent<Number_Show>().number = 7;
		Frames(1f / 60);
		Assert.Equal("num_7", renderer.material.mainTexture.name);
	}
}

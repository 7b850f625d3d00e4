/*
 * Runs the play-scene scripts one at a time in a built scene and checks the positions, rotations,
 * HP, draws and levels they leave. Manager puts Game_manager on an object of that name. Touch
 * delivers OnCollisionEnter through SendMessage, with a new object of the given name as the other
 * party, so no physics runs.
 */
using System;
using UnityEngine;
using Xunit;

public class PlaySceneTests : SceneTest {
	static Game_manager Manager() {
		return new GameObject("Game_manager").AddComponent<Game_manager>();
	}

	static GameObject At(string name, Vector3 position) {
		GameObject o = new GameObject(name);
		o.transform.position = position;
		return o;
	}

	static void Touch(GameObject o, string other) {
		o.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject(other) });
	}

	[Fact]
	public void AimFollowsTheStick_AndStaysWhileGameEndIsNotZero() {
		new GameObject("JoystickLeft").AddComponent<Joystick>();
		Game_manager manager = Manager();
		Transform aim = new GameObject("Player").AddComponent<RotationScript>().transform;
		// Joystick is added first, so in each frame it updates vecRotation before RotationScript
		// reads it.
		Input.axes["Horizontal"] = -1;
		Frames(2f / 60);
		Near(new Vector3(-1, 0, 0), aim.forward);
		Input.axes["Horizontal"] = 1;
		Frames(2f / 60);
		Near(new Vector3(1, 0, 0), aim.forward);
		manager.Game_End = 1;
		Input.axes["Horizontal"] = -1;
		Frames(2f / 60);
		Near(new Vector3(1, 0, 0), aim.forward);
	}

	[Fact]
	public void PlaneContactRefillsTheTaggedShipsHp_OtherContactsDoNothing() {
		Game_manager manager = Manager();
		manager.Player_Max_HP = 100;
		manager.Com_Max_HP = 80;
		manager.Player_HP = 10;
		manager.Com_HP = 20;
		GameObject player = new GameObject("Ship"), ai = new GameObject("Ship");
		player.tag = "Player";
		ai.tag = "AI";
		player.AddComponent<SpaceShip>();
		ai.AddComponent<SpaceShip>();
		// This frame runs the ships' Start before any contact. A Plane contact refills only the
		// touched ship's side, chosen by tag, to its maximum.
		Frames(1f / 60);
		Touch(player, "Rock");
		Assert.Equal(10, manager.Player_HP);
		Touch(player, "Plane");
		Assert.Equal(new[] { 100, 20 }, new[] { manager.Player_HP, manager.Com_HP });
		Touch(ai, "Plane");
		Assert.Equal(80, manager.Com_HP);
	}

	[Fact]
	public void MenuHidesWhileTheMatchRuns_ReturnsAtGameEndNine() {
		Game_manager manager = Manager();
		// While Game_End is 0 the menu sits 100 lower on each axis: (1, 2, 3) becomes (-99, -98,
		// -97).
		At("Menu", new Vector3(1, 2, 3)).AddComponent<move_menu_hide>();
		Frames(1f / 60);
		Near(new Vector3(-99, -98, -97), GameObject.Find("Menu").transform.localPosition);
		manager.Game_End = 9;
		Frames(1f / 60);
		Near(new Vector3(1, 2, 3), GameObject.Find("Menu").transform.localPosition);
	}

	[Fact]
	public void ClickOnSpherePutsTheBoxOnTheRayAtAThirdOfItsDistance_AMissLeavesIt() {
		MainCamera();
		GenTower tower = new GameObject("Tower").AddComponent<GenTower>();
		tower.TargetSphere = Box("Sphere", new Vector3(0, 0, 30));
		tower.TargetBox = At("TargetBox", new Vector3(7, 7, 7));
		Input.mousePosition = new Vector3(5, 5, 0);
		Input.fire1 = true;
		Frames(1f / 60);
		Near(new Vector3(7, 7, 7), tower.TargetBox.transform.position);
		// The click aims at (1.5, 0, 30) on the sphere's box; the expected (0.5, 0, 10) is a third
		// of that point.
		Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(1.5f, 0, 30));
		Input.fire1 = true;
		Frames(1f / 60);
		Near(new Vector3(0.5f, 0, 10), tower.TargetBox.transform.position);
	}

	[Fact]
	public void AddforceFacesGo_AfterContactSteersToTwAndPushes() {
		GameObject body = new GameObject("Body");
		Rigidbody rigidbody = body.AddComponent<Rigidbody>();
		addforce force = body.AddComponent<addforce>();
		force.GO = At("GO", new Vector3(0, 0, 10));
		force.tw = At("tw", new Vector3(10, 5, 0));
		force.doo = 10;
		Frames(1f / 60);
		Near(new Vector3(0, 0, -1), body.transform.up);
		Near(new Vector3(0, 0, 0), rigidbody.velocity);
		Touch(body, "Wall");
		Frames(1f / 60);
		float half = MathF.Sqrt(0.5f);
		Near(new Vector3(half, half, 0), body.transform.forward);
		Near(new Vector3(half, half, 0) * 0.5f, rigidbody.velocity);
	}

	[Fact]
	public void PlayerForcePullsTowardsGo() {
		GameObject body = new GameObject("Body");
		body.AddComponent<Rigidbody>();
		body.AddComponent<addforce_player>().GO = At("GO", new Vector3(0, 0, 10));
		Frames(0.25f);
		Vector3 position = body.transform.position;
		Assert.True(position.z > 1);
		Near(new Vector3(0, 0, position.z), position);
	}

	[Fact]
	public void BillboardTurnsItsUpToTheCamera() {
		billboard_sprite sprite = new GameObject("Sprite").AddComponent<billboard_sprite>();
		// With the camera at (3, 4, 0) and the sprite at the origin, the unit direction (3, 4, 0)
		// / 5 = (0.6, 0.8, 0) is the expected up.
		sprite.mainCamera = At("Camera", new Vector3(3, 4, 0));
		Frames(1f / 60);
		Near(new Vector3(0.6f, 0.8f, 0), sprite.transform.up);
	}

	[Fact]
	public void WeaponSwingsAboutZAfterItsDelay_EasedAndBackAgain() {
		Transform weapon = new GameObject("Weapon").AddComponent<Rotate_Weapon>().transform;
		Frames(0.4f);
		Near(Vector3.up, weapon.up);
		Frames(0.05f);
		Assert.True(weapon.up.x > 0.1f);
		Near(Vector3.forward, weapon.forward);
		Frames(1f);
		Assert.True(weapon.up.x < -0.1f);
	}

	[Fact]
	public void WheelsTurnOppositeWaysAboutLocalZ() {
		Transform wheel = new GameObject("Wheel").AddComponent<Rotate_wheel>().transform;
		Transform small = new GameObject("Small").AddComponent<Rotate_small_wheel>().transform;
		Frames(1f);
		// Up turns by 0.6 radians in one second, in opposite senses about z: a positive x for one
		// wheel and a negative x for the other.
		Near(new Vector3(MathF.Sin(0.6f), MathF.Cos(0.6f), 0), wheel.up);
		Near(new Vector3(-MathF.Sin(0.6f), MathF.Cos(0.6f), 0), small.up);
	}

	/// <summary>
	/// Matches the DrawTexture call at index by the same texture instance, and its rect within 1e-3
	/// per field.
	/// </summary>
	static void Drawn(Rect expected, Texture image, int index) {
		(Rect position, Texture drawn) = GUI.draws[index];
		Assert.Same(image, drawn);
		Assert.Equal(new[] { expected.x, expected.y, expected.width, expected.height }, new[] { position.x, position.y, position.width, position.height }, (a, b) => MathF.Abs(a - b) < 1e-3f);
	}

	[Fact]
	public void GuiImagesFallWrapAndDrawCentred() {
		RotatableGuiItem rain = new GameObject("Rain").AddComponent<RotatableGuiItem>();
		rain.rain1 = new Texture2D();
		rain.rain2 = new Texture2D();
		rain.size = new Vector2(100, 50);
		rain.pos = new Vector2(200, 300);
		rain.pos2 = new Vector2(400, 719.5f);
		rain.GUISpeed = 60;
		Frames(1f / 60);
		// Draws are centred on pos: x is 200 - 100/2 = 150, and y is 300 - 50/2 = 275 plus one
		// frame's fall of 60 × 1/60 = 276. Half a second more falls 30, to 306. rain2 passes the
		// screen height of 720 and is drawn again above the top.
		Drawn(new Rect(150, 276, 100, 50), rain.rain1, 0);
		Drawn(new Rect(350, -265, 100, 50), rain.rain2, 1);
		Frames(0.5f);
		Drawn(new Rect(150, 306, 100, 50), rain.rain1, 0);
	}

	[Fact]
	public void StageButtonLoadsGame_OnlyWithItsTexture() {
		StageMenuManager stage = new GameObject("Stage").AddComponent<StageMenuManager>();
		// GUI.Button flips y, so this is GUI point (325, 225). fire1 is set again before the
		// second frame because each step clears it.
		Input.mousePosition = new Vector3(325, 720 - 225, 0);
		Input.fire1 = true;
		Frames(1f / 60);
		Assert.Null(Application.loadedLevelName);
		stage.buttonTexture = new Texture2D();
		Input.fire1 = true;
		Frames(1f / 60);
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void StageClearSentByNameLoadsTheMenu() {
		// SendMessage calls StageClear at once, with no frame stepped.
		new GameObject("Manager").AddComponent<SceneManager>().gameObject.SendMessage("StageClear");
		Assert.Equal("1Menu", Application.loadedLevelName);
	}
}

// Does Unity's part for the main menu: builds the scene, clicks the buttons named on the command line
// (Escape presses Escape, any other word clicks empty screen), and after each prints what the menu did.
using System;
using UnityEngine;

static class Program {
	static void Main(string[] args) {
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		string[] buttons = { "b_url", "b_ranking", "b_start", "b_event" };
		for (int i = 0; i < buttons.Length; i++) {
			GameObject button = new GameObject(buttons[i]);
			button.transform.position = new Vector3(i * 4 - 6, 0, 10);
			button.transform.localScale = new Vector3(3, 1, 1);
			button.AddComponent<Collider>();
		}
		new GameObject("Main").AddComponent<Main_Scene_button>();

		foreach (string arg in args) {
			GameObject target = Array.IndexOf(buttons, arg) >= 0 ? GameObject.Find(arg) : null;
			if (arg == "Escape") {
				Input.keyDown = KeyCode.Escape;
			} else {
				Input.mousePosition = target != null ? Camera.main.WorldToScreenPoint(target.transform.position) : new Vector3(5, 5, 0);
				Input.fire1 = true;
			}
			string level = Application.loadedLevelName;
			int opened = Application.openedURLs.Count;
			bool quit = Application.quitAsked;
			for (int frame = 0; frame < 72; frame++)
				Engine.Step(1f / 60);

			string did = "nothing";
			if (Application.loadedLevelName != level)
				did = "loaded " + Application.loadedLevelName;
			if (Application.openedURLs.Count > opened)
				did = "opened " + Application.openedURLs[opened];
			if (Application.quitAsked && !quit)
				did = "quit asked";
			Console.WriteLine(arg + ": " + did);
		}
	}
}

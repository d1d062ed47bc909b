using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The engine stand-in and the game's statics are global: each test starts from a clean scene, a
/// new device and a store initialised as the splash does.
/// </summary>
public abstract class GameTest {
	protected readonly StringWriter log = new StringWriter();

	protected GameTest() {
		Engine.Reset();
		SetStatic(typeof(AwardExtraLifeHandler), "initialized", false);
		SetStatic(typeof(LevelFinishHandler), "scoreTransfer", 0);
		SetStatic(typeof(LevelFinishHandler), "levelTransfer", 0);
		PublishInfo.publish = false;
		BillingService.AnswerPaid(false);
		typeof(SoomlaStore).GetProperty("Initialized").SetValue(null, false);
		StoreHandler.InitStore();
		Console.SetOut(log);
	}

	protected static void SetStatic(Type type, string field, object value) {
		type.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
	}

	protected static GameObject Head(GameObject kid) {
		return kid.GetComponentsInChildren<Transform>().First(t => t.gameObject.tag == "Head").gameObject;
	}

	/// <summary>
	/// A level with one kid, whose Figgo hovers where it is until the test moves it.
	/// </summary>
	protected static GameObject HoveringLevel() {
		GameObject engine = Scenes.Level(1, Scenes.Kid<Boy01>("boy01_head"));
		GameObject.FindGameObjectWithTag("Figgo").GetComponent<Rigidbody2D>().gravityScale = 0;
		return engine;
	}

	/// <summary>
	/// The main menu, with the music object the splash keeps.
	/// </summary>
	protected static GameObject Menu() {
		GameObject music = Scenes.Make("Music");
		music.tag = "MusicPlayer";
		music.AddComponent<AudioSource>();
		GameObject menu = Scenes.MainMenu();
		Engine.Step();
		return menu;
	}

	protected static GameObject[] Spawned(string name) {
		return GameObject.FindGameObjectsWithTag("Untagged").Where(go => go.name == name && go.transform.parent == null).ToArray();
	}

	protected static Vector2 ScreenPoint(Vector3 world) {
		Camera camera = Camera.main;
		float pixelsPerUnit = Screen.height / (camera.orthographicSize * 2);
		return new Vector2((world.x - camera.transform.position.x) * pixelsPerUnit + Screen.width / 2f,
			(world.y - camera.transform.position.y) * pixelsPerUnit + Screen.height / 2f);
	}

	protected static void Touch(Vector2 screenPosition, TouchPhase phase = TouchPhase.Began) {
		Input.touches = new UnityEngine.Touch[] { new UnityEngine.Touch { phase = phase, position = screenPosition } };
	}

	protected static string Text(GameObject go) {
		return go.GetComponent<UnityEngine.UI.Text>().text;
	}
}

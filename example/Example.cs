// Does the engine's part: builds the levels that the scripts look up by name and plays frames from typed lines.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Example {
	public static void Main(string[] args) {
		Load(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while ((line = Console.ReadLine()) != null) {
			Play(line);
			Text timer = GameObject.Find("timer")?.GetComponent<Text>();
			Console.Write("body " + Where("bodycenter") + " sword " + Where("end") + " chicken " + Where("Chicken"));
			Console.Write(GameObject.Find("trap") == null ? " no trap" : " trap");
			Console.WriteLine(timer != null && timer.enabled ? " timer " + timer.text.Replace("\n", " ") : "");
		}
	}

	static string Where(string name) {
		GameObject g = GameObject.Find(name);
		return g == null ? "-" : g.transform.position.ToString();
	}

	// Registers the levels and loads one on a 1920 x 1080 screen.
	public static void Load(int level) {
		Screen.width = 1920;
		Screen.height = 1080;
		Application.levels = new Action[] { Arena, Duel };
		Application.LoadLevel(level);
	}

	// "a" or "s" presses that key for one frame, "touch X Y" touches that pixel for one frame, a number N plays
	// N frames, at 60 a second.
	public static void Play(string line) {
		string[] words = line.Split(' ');
		int frames = 1;
		if (words[0] == "touch") Input.touches.Add(new Touch { position = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0) });
		else if (words[0] == "a" || words[0] == "s") Input.keys.Add(words[0]);
		else int.TryParse(words[0], out frames);
		for (int i = 0; i < frames; i++) Application.Frame(1 / 60f);
	}

	public static GameObject Make(string name, float x, float y, float radius) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		if (radius > 0) g.AddComponent<Collider2D>().radius = radius;
		return g;
	}

	// The gladiator, its body and its sword tip two units away, then the camera, so that it moves after the
	// gladiator in each frame; returns "rotatePoint".
	static GameObject Gladiator(float cameraY) {
		GameObject gladiator = Make("gladiator", 0, 0, 0), rotatePoint = Make("rotatePoint", 0, 0, 0);
		Make("bodycenter", 0, 0, 0.5f).transform.parent = gladiator.transform;
		Make("end", 2, 0, 0.5f).transform.parent = gladiator.transform;
		GameObject camera = Make("Main Camera", 0, cameraY, 0);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return rotatePoint;
	}

	// Level 0: the arena.
	static void Arena() {
		Gladiator(0).AddComponent<PlayerMove>();
		GameObject camera = GameObject.Find("Main Camera");
		camera.AddComponent<CameraFix>();
		camera.AddComponent<CameraFitToPhoneScreen>();
		GameObject.Find("gladiator").AddComponent<collisionTest>();
		GameObject.Find("bodycenter").AddComponent<CollisionBody>();
		GameObject.Find("end").AddComponent<collisionSword>();
		GameObject timer = Make("timer", 0, 0, 0);
		timer.AddComponent<Text>().enabled = false;
		timer.AddComponent<ChickenTimer>();
		Make("Chicken", -2.8f, 0, 0.5f).AddComponent<chickenMovement>();
		Make("finish", -4.5f, 0, 1);
		Make("trap", 0, 2.5f, 0.5f).tag = "trap";
	}

	// Level 1: the computer's gladiator, with the camera still, near enough to the edge that the sword reaches it.
	static void Duel() {
		Gladiator(4.5f).AddComponent<moveGladiators>();
	}
}

// The start: builds level_base from src/'s components, as its scene would, and plays it from lines
// "SECONDS [WORD...]" typed on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Program
{
	static Dictionary<string, (string axis, float value)> axes = new Dictionary<string, (string, float)> { ["left"] = ("Horizontal", -1), ["right"] = ("Horizontal", 1), ["down"] = ("Vertical", -1), ["up"] = ("Vertical", 1) };
	static Dictionary<string, KeyCode> keys = new Dictionary<string, KeyCode> { ["space"] = KeyCode.Space, ["r"] = KeyCode.R, ["m"] = KeyCode.M };
	static Dictionary<GameObject, string> printed = new Dictionary<GameObject, string>();
	static int frames;

	public static void Main()
	{
		start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			play(line);
			print();
		}
	}

	public static void start()
	{
		Scene.reset();
		Application.levels["level_base"] = build_level;
		Application.LoadLevel("level_base");
	}

	// Runs one input line: the words are held for SECONDS in frames of 0.02 s; clicks and typing last one frame.
	public static void play(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || !double.TryParse(words[0], CultureInfo.InvariantCulture, out double seconds))
		{
			Console.WriteLine("a line starts with its seconds, skipped: " + line);
			return;
		}
		Input.axes["Horizontal"] = Input.axes["Vertical"] = 0;
		Input.keys.Clear();
		foreach (string word in words.Skip(1))
			if (axes.TryGetValue(word, out var axis))
				Input.axes[axis.axis] = axis.value;
			else if (keys.TryGetValue(word, out KeyCode key))
				Input.keys.Add(key);
			else if (word.StartsWith("click:"))
				GUILayout.clicked.Add(word.Substring(6));
			else if (word.StartsWith("type:"))
				GUILayout.typed = word.Substring(5);
			else if (word.StartsWith("page:"))
				answer(word.Substring(5));
			else
				Console.WriteLine("unknown word, skipped: " + word);
		for (int count = (int)Math.Round(seconds / 0.02); count > 0; count--, frames++)
			Scene.step(0.02f);
	}

	// The Kongregate page: answers the last initAPI call with "id|name|token".
	static void answer(string user_info)
	{
		Match call = Scene.log.Select(line => Regex.Match(line, @"initAPI\('(.+?)', '(.+?)'\)")).LastOrDefault(match => match.Success);
		if (call == null)
			Console.WriteLine("no initAPI call to answer");
		else
			GameObject.Find(call.Groups[1].Value).SendMessage(call.Groups[2].Value, user_info);
	}

	static void print()
	{
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "-- {0:0.00} s", frames * 0.02));
		foreach (GameObject o in printed.Keys.Except(Scene.objects).ToArray())
		{
			Console.WriteLine(o.name + " removed");
			printed.Remove(o);
		}
		foreach (GameObject o in Scene.objects)
		{
			string state = o.name + " at " + o.transform.position + " rotation " + o.transform.localEulerAngles;
			if (o.renderer != null)
				state += (o.renderer.enabled ? " shown " : " hidden ") + o.renderer.material?.name;
			if (o.GetComponent<Light>() != null)
				state += o.GetComponent<Light>().enabled ? " light on" : " light off";
			if (o.GetComponent<TextMesh>() != null)
				state += " text \"" + o.GetComponent<TextMesh>().text.Replace("\n", "\\n") + "\"";
			if (o.GetComponent<AudioSource>() != null)
				state += " volume " + o.GetComponent<AudioSource>().volume;
			if (printed.GetValueOrDefault(o) != state)
				Console.WriteLine(state);
			printed[o] = state;
		}
		Console.WriteLine("GUI: " + string.Join(" ", GUILayout.drawn));
		Console.WriteLine("gizmos: " + string.Join(" ", Gizmos.drawn));
	}

	static GameObject box(string name, string tag, float x, float y, float z, bool trigger = false, float width = 1)
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, z);
		o.AddComponent<Renderer>().material = blank;
		Collider collider = o.AddComponent<Collider>();
		collider.isTrigger = trigger;
		collider.size = new Vector3(1, 1, width);
		return o;
	}

	static hud_text_object hud(string name)
	{
		GameObject o = new GameObject(name);
		o.AddComponent<Renderer>().material = blank;
		hud_text_object text = o.AddComponent<hud_text_object>();
		text.text_object = o.AddComponent<TextMesh>();
		return text;
	}

	static Material blank = new Material { name = "blank" }, lit = new Material { name = "lit" };

	// The level along +x: text 11 at 3, checkpoint at 6, text 9 at 8, the guard's view at 10, spikes at 14,
	// the big button at 18 (its door and friends at 20), the level end at 24.
	static void build_level()
	{
		GameObject remains = new GameObject("remains", false);
		remains.AddComponent<Renderer>().material = blank;
		remains.AddComponent<self_destruct>();
		GameObject hero = box("hero", "hero", 0, 0, 0);
		hero.AddComponent<Rigidbody>().drag = 0.05f;
		hero_ball ball = hero.AddComponent<hero_ball>();
		ball.text_display = hud("bubble");
		ball.highscore_object = hud("highscore");
		ball.remains = remains;
		box("text 11", "text_updater", 3, 0, 0, true, 4).AddComponent<text_updater>().id = 11;
		box("text 9", "text_updater", 8, 0, 0, true, 4).AddComponent<text_updater>().id = 9;
		GameObject respawn = box("checkpoint", "respawn_point", 6, 0, 0, true, 4);
		checkpoint check = respawn.AddComponent<checkpoint>();
		check.s_display = respawn;
		check.color_normal = blank;
		check.color_activated = lit;
		box("guard", "guard", 10, 0, 3).AddComponent<enemy_guard_patrol>();
		box("view", "view", 10, 0, 0, true).GetComponent<Collider>().size = new Vector3(2, 2, 2);
		alarm lights = new GameObject("alarm").AddComponent<alarm>();
		lights.lights = box("alarm lights", "Untagged", 10, 4, 0);
		lights.red_light = new GameObject("red light").AddComponent<Light>();
		box("alarm door", "Untagged", 12, 1, 3).AddComponent<door_alarm>();
		box("spikes", "killzone", 14, 0, 0, true);
		GameObject button = box("button", "Untagged", 18, 0, 0, true, 8);
		button_large large = button.AddComponent<button_large>();
		large.button_display = button;
		large.color_normal = blank;
		large.color_activated = lit;
		box("button door", "Untagged", 20, 1, 4).AddComponent<door_button>();
		for (int i = 1; i <= 2; i++)
		{
			GameObject friend = box("friend " + i, "Untagged", 20, 0, -1 - 2 * i);
			friend.AddComponent<Rigidbody>();
			friend.AddComponent<ball_friendly>().text_display = hud("friend text " + i);
		}
		box("level end", "level_end", 24, 0, 0, true, 8);
		box("rotating guard", "guard", 16, 0, 6).AddComponent<enemy_guard_rotate>();
		box("spinning guard", "guard", 8, 0, 6).AddComponent<guard_spin>();
		GameObject guard = box("guard over spikes", "guard", 4, 3, -6);
		guard.AddComponent<Rigidbody>();
		guard.AddComponent<enemy_guard_static>().remains = remains;
		box("enemy spikes", "killzone_enemy", 4, 0, -6, true).AddComponent<killzone_enemy>();
		box("ice", "Untagged", 0, -1, -10).AddComponent<ice>().move_speed = -20;
		GameObject camera = new GameObject("camera");
		camera.transform.position = new Vector3(0, 10, -10);
		box("sign", "Untagged", 2, 1, -3).AddComponent<look_at_camera>().look_at_target = camera;
		new GameObject("marker").AddComponent<gizmo>();
		new GameObject("terrain").AddComponent<TerrainToolkitEnums>();
		GameObject music = new GameObject("music", false);
		music.AddComponent<AudioSource>();
		music.AddComponent<sound_source>().music_clip_01 = new AudioClip { name = "music" };
		new GameObject("sound manager").AddComponent<sound_source_manager>().sound_source = music;
		GameObject api = new GameObject("KongregateAPI", false);
		api.AddComponent<KongregateAPI>();
		new GameObject("kongregate").AddComponent<kongregateAPI_controller>().api_object = api;
	}
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does Unity's part for the game's scripts: builds the scene named, runs it frame by frame, plays
/// the steps given, follows each LoadLevel into the next scene and prints what happens and, at the
/// end, what the screen shows.
/// Usage: dotnet run --project example -- SCENE STEP...
/// </summary>
public static class Host
{
	/// <summary>Seconds a frame; the physics step is the same.</summary>
	public const float FrameTime = 0.02f;

	static TextWriter output;
	static Vector3 pointer;
	static bool held, ended;
	static readonly List<string> lines = new List<string>();
	static readonly Dictionary<string, int> repeats = new Dictionary<string, int>();

	public static int Main(string[] args)
	{
		if (args.Length == 0)
		{
			Console.Error.WriteLine("usage: SCENE STEP...  (scenes: " + string.Join(", ", Scenes.Names) + ")");
			return 2;
		}
		return Run(Console.Out, args) ? 0 : 1;
	}

	/// <summary>Plays a run of the game; false when a step named something that isn't there.</summary>
	public static bool Run(TextWriter writer, params string[] args)
	{
		output = writer;
		Engine.Reset();
		Engine.Build = Scenes.Build;
		Engine.Log = lines.Add;
		lines.Clear();
		repeats.Clear();
		pointer = new Vector3(Screen.width / 2, Screen.height / 2, 0);
		held = ended = false;
		string scene = args.First(a => !a.StartsWith("pref:"));
		List<string> steps = args.ToList();
		steps.Remove(scene);
		foreach (string step in steps.Where(s => s.StartsWith("pref:")))
		{
			string[] kv = step.Substring(5).Split('=', 2);
			int number;
			if (int.TryParse(kv[1], out number)) PlayerPrefs.SetInt(kv[0], number);
			else PlayerPrefs.SetString(kv[0], kv[1]);
		}
		bool ok = true;
		Load(scene);
		foreach (string step in steps.Where(s => !s.StartsWith("pref:")))
		{
			if (ended) break;
			if (!Play(step))
			{
				Say("step " + step + ": nothing of that name to play it on");
				ok = false;
			}
		}
		Fold(true);
		if (!ended) Show();
		return ok;
	}

	static bool Play(string step)
	{
		string[] p = step.Split(':');
		switch (p[0])
		{
		case "wait":
			Frames(Number(p[1]));
			return true;
		case "click":
		case "hold":
			Vector3? at = Target(p[1]);
			if (at == null) return false;
			Press(at.Value, p[0] == "hold" ? Number(p[2]) : 0);
			return true;
		case "tap":
			GameObject target = GameObject.Find(p[1]);
			if (!target) return false;
			GameObject before = Engine.UnderPointer;
			Engine.UnderPointer = target;
			Press(new Vector3(Screen.width / 2, Screen.height / 2, 0), 0);
			if (Engine.UnderPointer == target) Engine.UnderPointer = before;
			return true;
		case "key":
			KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), p[1] + "Arrow", true);
			Engine.Keys.Add(key);
			Frames(Number(p[2]));
			Engine.Keys.Remove(key);
			return true;
		case "drag":
			pointer = Point(p[1]);
			held = true;
			Frame();
			pointer = Point(p[2]);
			Frame();
			held = false;
			Frame();
			return true;
		case "rpm":
			JControlledCar bus = Bus();
			if (bus == null) return false;
			foreach (WheelCollider wheel in Wheels(bus)) wheel.rpm = Number(p[1]);
			return true;
		case "hit":
			GameObject other = GameObject.Find(p[1]);
			bus = Bus();
			if (bus == null || !other) return false;
			Engine.Collide(bus.gameObject, other);
			Frame();
			return true;
		}
		return false;
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static Vector3 Point(string s)
	{
		string[] xy = s.Split(',');
		return new Vector3(Number(xy[0]), Number(xy[1]), 0);
	}

	/// <summary>Screen point of "X,Y", of the centre of the GUITexture named, or of a GUI button of that text.</summary>
	static Vector3? Target(string name)
	{
		if (char.IsDigit(name[0]) && name.Contains(',')) return Point(name);
		GameObject o = GameObject.Find(name);
		if (o && o.guiTexture != null)
		{
			Rect r = o.guiTexture.GetScreenRect();
			return new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		}
		foreach (Drawing d in Engine.Drawn)
			if (d.kind == "button" && d.text == name)
				return new Vector3(d.rect.x + d.rect.width / 2, Screen.height - d.rect.y - d.rect.height / 2, 0);
		return null;
	}

	/// <summary>The bus of the scene, when one is driving.</summary>
	public static JControlledCar Bus()
	{
		return Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<JControlledCar>()).FirstOrDefault(c => c != null);
	}

	static WheelCollider[] Wheels(JControlledCar bus) { return new[] { bus.frontleft, bus.frontright, bus.rearleft, bus.rearright }; }

	static void Press(Vector3 at, float seconds)
	{
		pointer = at;
		held = true;
		Frame();
		Frames(seconds);
		held = false;
		Frame();
	}

	/// <summary>Runs the scene for the given seconds, following each LoadLevel.</summary>
	public static void Frames(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / FrameTime) && !ended; i++) Frame();
	}

	static void Frame()
	{
		if (ended) return;
		Engine.Pointer(pointer, held);
		string next = Engine.Frame(FrameTime);
		Fold(false);
		if (next != null) Load(next);
	}

	static void Load(string name)
	{
		Fold(true);
		if (Engine.LoadLevel(name))
		{
			Say("scene: " + Application.loadedLevelName);
			Fold(false);
		}
		else
		{
			Say("scene: " + name + " (no scene of the game's scripts; the run ends)");
			ended = true;
		}
	}

	static void Say(string line) { output.WriteLine(line); }

	/// <summary>
	/// Prints the lines the game logged in this frame. A line that was logged in the frame before is
	/// held back and counted; the count is printed once the line stops coming, or at the end.
	/// </summary>
	static void Fold(bool end)
	{
		HashSet<string> now = new HashSet<string>(lines);
		foreach (string line in repeats.Keys.ToArray())
			if (end || !now.Contains(line))
			{
				if (repeats[line] > 0) Say("  (" + repeats[line] + " more frames) " + line);
				repeats.Remove(line);
			}
		foreach (string line in lines)
		{
			if (repeats.ContainsKey(line)) repeats[line]++;
			else
			{
				Say(line);
				if (!end) repeats[line] = 0;
			}
		}
		lines.Clear();
	}

	/// <summary>What the screen shows at the end, the bus when there is one, and the saved values.</summary>
	static void Show()
	{
		Say("screen:");
		foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			GUITexture t = o.guiTexture;
			Rect r = t == null ? new Rect() : t.GetScreenRect();
			if (r.width > 0 && r.height > 0 && r.xMax > 0 && r.x < Screen.width && r.yMax > 0 && r.y < Screen.height)
				Say("  picture " + o.name + " " + r + " texture " + (t.texture == null ? "none" : t.texture.name) + " alpha " + t.color.a.ToString("0.##", CultureInfo.InvariantCulture));
			if (o.renderer != null)
				Say("  model " + o.name + " at " + o.transform.position + (o.renderer.material.mainTexture == null ? "" : " texture " + o.renderer.material.mainTexture.name));
		}
		foreach (Drawing d in Engine.Drawn)
			Say("  gui " + d.kind + " \"" + d.text + "\" " + d.rect + (d.angle != 0 ? " rotated " + d.angle.ToString(CultureInfo.InvariantCulture) : ""));
		if (Camera.main != null) Say("  camera at " + Camera.main.transform.position);
		JControlledCar bus = Bus();
		if (bus != null)
			Say("  bus: gear " + bus.currentgear + ", wheel torque " + string.Join(" ", Wheels(bus).Select(w => w.motorTorque.ToString("0.###", CultureInfo.InvariantCulture))) + ", steering wheel at " + steering.angle.ToString("0.#", CultureInfo.InvariantCulture));
		Say("time " + Time.time.ToString("0.##", CultureInfo.InvariantCulture) + " s, time scale " + Time.timeScale + ", sound volume " + AudioListener.volume);
		Say("saved: " + string.Join(", ", Engine.SavedValues.Select(kv => kv.Key + "=" + kv.Value)));
	}
}

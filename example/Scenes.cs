using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes as the host builds them: the objects that the scripts find by name or have
/// assigned in the inspector, and blank placeholders for the art and the prefabs. GUITextures sit at
/// viewport positions; the ones that the scripts slide in start off screen.
/// </summary>
public static class Scenes
{
	static readonly Dictionary<string, Action> table = new Dictionary<string, Action> {
		{ "Menu", Menu }, { "Menu 1", Menu }, { "Loading", Loading }, { "TruckSelection", TruckSelection },
		{ "LEVELSELECTION", LevelSelection }, { "levelcomplete", LevelComplete }, { "levelfail", LevelFail },
		{ "settingsnew", Settings }, { "Store", Store }, { "WolfMenu", WolfMenu } };

	static Scenes()
	{
		for (int i = 1; i <= 10; i++) table.Add("LEVEL" + i, Level);
	}

	public static IEnumerable<string> Names { get { return table.Keys; } }

	/// <summary>Builds the scene named (any case) and returns its own name, or null when the game has none.</summary>
	public static string Build(string name)
	{
		foreach (KeyValuePair<string, Action> scene in table)
			if (string.Equals(scene.Key, name, StringComparison.OrdinalIgnoreCase))
			{
				scene.Value();
				return scene.Key;
			}
		return null;
	}

	static void Menu()
	{
		MainCamera();
		Picture("MenuBg", 0, 0).gameObject.AddComponent<menu>();
		Pictures("PlayBtn 1.2 .08; SettingsBtn 1.2 .1; rateUs .4 1.2; store -.3 .08; Title .3 1.2; lBoard .3 1.2; Achivements 0 1.2; Google .1 1.2; mgames 1.2 .1; box .4 -.5");
	}

	static void Loading()
	{
		MainCamera();
		Obj("Loading").AddComponent<Loading>();
	}

	static void TruckSelection()
	{
		MainCamera();
		GameObject selection = Obj("BusSelection");
		selectedBikeData data = selection.AddComponent<selectedBikeData>();
		SelectCar carousel = selection.AddComponent<SelectCar>();
		data.CarsObj = carousel.CarsObj = Obj("CarsObj");
		for (int i = 1; i <= 5; i++) Obj("Bus" + i + "_New", 50 * (i - 1), 0, 0, Obj("Car" + i, 50 * (i - 1), 0, 0, data.CarsObj)).AddComponent<Renderer>();
		data.CarLocks = new GUITexture[4];
		for (int i = 0; i < 4; i++) data.CarLocks[i] = Picture("CarLock" + (i + 2), 0.1f + 0.2f * i, 0.6f);
		data.home = Picture("home", .02f, .02f);
		data.mgames = Picture("mgames", .88f, .02f);
		data.title = Picture("title", .33f, .88f);
		Fill(data);
		carousel.nextArrow = Picture("nextArrow", .9f, .45f, null, 64, 64);
		carousel.previousArrow = Picture("previousArrow", .05f, .45f, null, 64, 64);
		Picture("BG", 0, 0);
		Obj("Tap").AddComponent<GUIText>();
	}

	static void LevelSelection()
	{
		MainCamera();
		Engine.AddAsset(new Texture2D { name = "lock" });
		Engine.AddAsset(new Texture2D { name = "unlock" });
		GameObject selection = Obj("LevelSelection");
		selection.AddComponent<Levelselection>();
		selection.AddComponent<levels>();
		for (int i = 1; i <= 10; i++) Obj("Level" + i, i, 0, 5).AddComponent<Renderer>();
		foreach (string name in "fbshare 5Unlock 7Unlock 8Unlock 9Unlock".Split(' ')) Obj(name);
	}

	/// <summary>
	/// A level: the road under every point of the view, the bus prefabs, the pause panel, the driving
	/// controls (hidden in the group NewPlayareabtns) and the chase camera.
	/// </summary>
	static void Level()
	{
		Engine.AddAsset(new Font { name = "ALLSTAR4_2" });
		for (int i = 1; i <= 5; i++) Engine.AddAsset(Bus("Bus" + i + "_New"));
		Engine.UnderPointer = Obj("road");
		Obj("obstacle", 0, 0, 60);
		Obj("Destination", 0, 0, 100);
		Obj("Playerpos");
		Obj("Introcam", 0, 10, -20);
		Obj("Driverposition1", 0, 6, -12);
		Obj("CamAt_PickUp");
		waypoints path = Obj("offflight", 0, 5, 100).AddComponent<waypoints>();
		path.waypoints1 = new Transform[4];
		for (int i = 1; i <= 4; i++) Obj("w" + i, 0, 5 + 5 * i, 100 + 20 * i);
		Pictures("driver 0 0; pause .9 .85; HelpPop .3 .5; instructions .3 .3");
		GameObject panel = Picture("pausescreen", .21f, .3f).gameObject;
		panel.AddComponent<pausescreen>();
		Pictures("retry .21 .3; Title .21 .3; home .21 .3; mgames .21 .3; close .21 .3", panel);
		GameObject controls = Obj("NewPlayareabtns");
		multitouch touch = Obj("multitouch").AddComponent<multitouch>();
		touch.GDrivee = Picture("GDrivee", .85f, .1f, controls);
		touch.Gbrake = Picture("Gbrake", .72f, .1f, controls);
		Fill(touch);
		Fill(Obj("steering", 180, 620, 0, controls).AddComponent<steering>());
		MainCamera().AddComponent<newsmoothfollow>();
	}

	/// <summary>A bus prefab: JControlledCar with its gear ratios, four wheels, the body "truck" and the driver's seat.</summary>
	static GameObject Bus(string name)
	{
		GameObject bus = Obj(name);
		JControlledCar car = bus.AddComponent<JControlledCar>();
		car.gearratio = new float[] { 3.5f, 2.5f, 1.8f, 1.3f, 1f };
		Obj("truck", 0, 0, 0, bus);
		Obj("Driverpositionnew", 0, 2, 1, bus);
		Fill(car);
		return bus;
	}

	static void LevelComplete()
	{
		MainCamera();
		Pictures("BG 0 0; BG1 0 0; title .12 1.2; nextlevel .73 -.5; home -.5 .05; retry -.5 .05; mgames 1.5 .05; fb 1.5 .05; innerbox .01 -1; scorebox -1 .43; totalscorebox -1 .33; leveltext .32 1.5; lBorad .035 1.5; Achievements .8663 1.5");
		SoundsScript sounds = Fill(Obj("Sounds").AddComponent<SoundsScript>());
		sounds.Sound_Button.AddComponent<AudioSource>();
		Fill(Obj("levelcomplete").AddComponent<Levelcomplete>());
	}

	static void LevelFail()
	{
		MainCamera();
		Pictures("BG 0 0; BG1 0 0; completetext .2 -1; title .12 1.2; nextlevel .84 -1; home 0 -1; retry 0 -1; mgames 0 -1; fb .15 -1; innerbox .01 -1; score .15 -1; totalscore .5 -1; scorebox .3 -1; totalscorebox .65 -1; leveltext -1 .77; lBorad .01 -1; google .38 -1; Achievements .1 -1; 1star .2 -1; 2star .2 -1; 3star .2 -1");
		Fill(Obj("levelfail").AddComponent<levelfail>());
	}

	static void Settings()
	{
		MainCamera();
		Pictures("settingsBG 0 0; production .52 .58; Mgames .64 -.5; settingsTitle .43 1.2; timuzlogo .458 .34; stuntmania .3 .49; G+ .21 -.5; web .3 .38; mute .4 -.5; copyright .4 .3; reset .28 -.5; FB .21 -.5; home .52 -.5; twitter .21 -.5");
		Fill(Obj("settings").AddComponent<settings>());
	}

	static void Store()
	{
		MainCamera();
		Pictures("BG 0 0; title .45 1.2; home .3 -.5; mgames .37 -.5; Noads .05 -.5; trucks .37 -.5; levels .69 -.5; lock1 .05 -.5; lock2 .37 -.5; lock3 .69 -.5");
		Obj("Store").AddComponent<Store>();
	}

	/// <summary>menuWolf's menu: every page waits off screen, the five wolves stand before the camera.</summary>
	static void WolfMenu()
	{
		menuWolf menu = MainCamera().AddComponent<menuWolf>();
		menu.UpGradeWolfs = new GameObject[5];
		for (int i = 0; i < 5; i++) (menu.UpGradeWolfs[i] = Obj("WOLF" + (i + 1), 10 * i, 0, 5)).AddComponent<Renderer>();
		Fill(menu, .5f, 2f);
	}

	static GameObject MainCamera()
	{
		GameObject camera = Obj("Main Camera", 0, 1, -10);
		camera.AddComponent<Camera>();
		return camera;
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}

	/// <summary>A GUITexture at viewport (x, y) showing a placeholder of its own name.</summary>
	static GUITexture Picture(string name, float x, float y, GameObject parent = null, float width = 0, float height = 0)
	{
		GameObject o = Obj(name, x, y, 0, parent);
		o.transform.localScale = new Vector3(0, 0, 1);
		GUITexture picture = o.AddComponent<GUITexture>();
		picture.texture = new Texture2D { name = name };
		picture.pixelInset = new Rect(0, 0, width, height);
		return picture;
	}

	/// <summary>Pictures from a list of "name x y", separated by semicolons.</summary>
	static void Pictures(string list, GameObject parent = null)
	{
		foreach (string entry in list.Split(';'))
		{
			string[] p = entry.Trim().Split(' ');
			Picture(p[0], float.Parse(p[1], CultureInfo.InvariantCulture), float.Parse(p[2], CultureInfo.InvariantCulture), parent);
		}
	}

	/// <summary>
	/// Fills a script's empty inspector fields: pictures at viewport (x, y), components on children of
	/// its object, objects spread 10 units apart, and placeholder textures, fonts and styles.
	/// </summary>
	static T Fill<T>(T script, float x = .5f, float y = .5f) where T : MonoBehaviour
	{
		FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public);
		for (int i = 0; i < fields.Length; i++)
		{
			FieldInfo f = fields[i];
			Type type = f.FieldType;
			if (f.GetValue(script) != null) continue;
			if (type == typeof(GUITexture)) f.SetValue(script, Picture(f.Name, x, y));
			else if (type == typeof(GameObject)) f.SetValue(script, Obj(f.Name, 10 * i, 1, -5));
			else if (type == typeof(Transform)) f.SetValue(script, Obj(f.Name, 0, 0, 0, script.gameObject).transform);
			else if (typeof(Component).IsAssignableFrom(type)) f.SetValue(script, Obj(f.Name, 0, 0, 0, script.gameObject).AddComponent(type));
			else if (typeof(Texture).IsAssignableFrom(type)) f.SetValue(script, new Texture2D { name = f.Name });
			else if (type == typeof(Font)) f.SetValue(script, new Font { name = f.Name });
			else if (type == typeof(GUIStyle)) f.SetValue(script, new GUIStyle());
		}
		return script;
	}
}

// The start: does the engine's part of a desktop run. Makes scene "Main" as the Unity scene held it, sets the package
// type as a build step would, runs frames, then quits.
// Options: --package N|NAME (INT_N), --persist DIR (persistentDataPath; default <temp>/game-persist),
//          --frames N or --seconds S (default 30 s), --delta D (fixed frame time; default the real time).
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using UnityEngine;

public static class HostScene
{
	public static int Main(string[] args)
	{
		return Run(args);
	}

	// Scene "Main": cameras, light, the UI root with its containers, then the scene's components.
	public static void Build()
	{
		BuildStage();
		// Under "Main Camera", which CMainProgram keeps across level loads, so the frame driver outlives a scene load.
		foreach (Type t in new[] { typeof(COnClick), typeof(CMainProgram) })
		{
			var go = new GameObject(t.Name);
			go.transform.parent = GameObject.Find("Main Camera").transform;
			go.AddComponent(t);
		}
	}

	// The scene's objects and camera control, without the start-up program.
	public static void BuildStage()
	{
		new GameObject("Main Camera").AddComponent<Camera>();
		new GameObject("Directional light").AddComponent<Light>();
		Transform uiRoot = new GameObject("UI Root").transform;
		foreach (string name in new[] { "UICamera", "Container_Game", "Container_Main", "Container_Alert", "Container_Float", "Container_Mask" })
			new GameObject(name).transform.parent = uiRoot;
		GameObject.Find("UI Root/UICamera").AddComponent<Camera>().orthographic = true;
		GameObject.Find("Main Camera").AddComponent<CCameraControl>();
	}

	public static int Run(string[] args)
	{
		var package = GlobalPath.PACKAGE_TYPE.INT_N;
		string persist = Path.Combine(Path.GetTempPath(), "game-persist");
		int frames = -1;
		double seconds = 30;
		float delta = 0;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			string v = args[i + 1];
			switch (args[i])
			{
				case "--package": package = Enum.Parse<GlobalPath.PACKAGE_TYPE>(v); break;
				case "--persist": persist = v; break;
				case "--frames": frames = int.Parse(v); break;
				case "--seconds": seconds = double.Parse(v, System.Globalization.CultureInfo.InvariantCulture); break;
				case "--delta": delta = float.Parse(v, System.Globalization.CultureInfo.InvariantCulture); break;
				default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
			}
		}
		// Both are read by GlobalPath's static fields, so they are set before anything touches it.
		Application.persistentDataPath = Path.GetFullPath(persist).Replace('\\', '/');
		GlobalPath.package_type = (int)package;
		Console.WriteLine("host: package " + package + ", persistentDataPath " + Application.persistentDataPath + ", dataPath " + Application.dataPath);

		Engine.RegisterScene("Main", Build);
		Application.LoadLevel("Main");
		var clock = Stopwatch.StartNew();
		double last = 0;
		int frame = 0;
		while (!Engine.HasQuit && (frames >= 0 ? frame < frames : clock.Elapsed.TotalSeconds < seconds))
		{
			double now = clock.Elapsed.TotalSeconds;
			Engine.Step(delta > 0 ? delta : (float)Math.Max(now - last, 1e-4));
			last = now;
			frame++;
			// About 60 frames a second of real time, so answers of the background work can arrive between frames.
			int rest = (int)((now + 1.0 / 60 - clock.Elapsed.TotalSeconds) * 1000);
			if (rest > 0) Thread.Sleep(rest);
		}
		bool quitByGame = Engine.HasQuit;
		Engine.Quit();
		Console.WriteLine("host: " + (quitByGame ? "the game quit" : "quit") + " after " + frame + " frames, " + clock.Elapsed.TotalSeconds.ToString("0.0") + " s");
		return 0;
	}
}

using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;

// Drives the program as the host does: scene "Main", the frame loop, one persistent folder for the run.
static class TestHost
{
	// GlobalPath's static fields read persistentDataPath once, so the whole run shares one folder, emptied per test.
	public static readonly string Persist = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId).Replace('\\', '/');

	public static void Fresh()
	{
		Engine.Reset();
		if (Directory.Exists(Persist)) Directory.Delete(Persist, true);
		Directory.CreateDirectory(Persist);
		Application.persistentDataPath = Persist;
		Application.dataPath = Repo() + "/Assets";
		Engine.RegisterScene("Main", HostScene.Build);
	}

	// The repo's folder, from this file's place, wherever the build puts its output.
	public static string Repo([CallerFilePath] string file = "") => Path.GetDirectoryName(Path.GetDirectoryName(file)).Replace('\\', '/');

	public static void Frames(int n, float dt = 1f / 60)
	{
		for (int i = 0; i < n; i++) Engine.Step(dt);
	}

	// Steps frames while background work (sockets, HTTP, files) runs between them, until cond holds or time runs out.
	public static bool Until(Func<bool> cond, double seconds = 10)
	{
		var end = DateTime.UtcNow.AddSeconds(seconds);
		while (!cond())
		{
			if (DateTime.UtcNow > end) return false;
			Engine.Step(1f / 60);
			Thread.Sleep(2);
		}
		return true;
	}
}

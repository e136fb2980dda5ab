// Stand-in for the SLua library: LuaSvr (main state, binder registration, start), its LuaSvrProxy object and LuaTimer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace SLua
{
	public enum LuaSvrFlag { LSF_EXTLIB }

	public class LuaSvr
	{
		public static LuaState mainState;
		static LuaSvrGameObject proxy;

		public LuaSvr() { mainState = new LuaState(); }

		static IEnumerable<Type> types(Assembly a)
		{
			try { return a.GetTypes(); }
			catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
		}

		// Runs every registrar of the [LuaBinder] classes in binder order (the standard libraries are open
		// since the state was made; there are no extra libraries), then reports progress and completion.
		public void init(Action<int> tick, Action complete, LuaSvrFlag flag)
		{
			if (proxy == null)
			{
				var go = new GameObject("LuaSvrProxy");
				proxy = go.AddComponent<LuaSvrGameObject>();
				UnityEngine.Object.DontDestroyOnLoad(go);
			}
			var binders = AppDomain.CurrentDomain.GetAssemblies().SelectMany(types)
				.Select(t => (t, a: t.GetCustomAttribute<LuaBinderAttribute>(false))).Where(x => x.a != null).OrderBy(x => x.a.order).ToList();
			tick(0);
			for (int i = 0; i < binders.Count; i++)
			{
				foreach (var reg in (Action<IntPtr>[])binders[i].t.GetMethod("GetBindList").Invoke(null, null)) reg(mainState.L);
				tick((i + 1) * 100 / binders.Count);
			}
			complete();
		}

		// Runs the file through the loader, then its global function main.
		public object start(string main)
		{
			mainState.doFile(main);
			return mainState.getFunction("main")?.call();
		}
	}

	public class LuaSvrGameObject : MonoBehaviour
	{
		void Update() => LuaTimer.tick(Time.deltaTime);
	}

	public static class LuaTimer
	{
		class Timer
		{
			public int id;
			public double due, cycle;
			public Func<int, bool> cb;
		}
		static readonly List<Timer> timers = new();
		static int next;
		static double now;

		// Calls cb(id) after delay ms, then every cycle ms while it returns true.
		public static int add(IntPtr l, int delay, int cycle, Func<int, bool> cb)
		{
			timers.Add(new Timer { id = ++next, due = now + delay, cycle = cycle, cb = cb });
			return next;
		}

		public static void del(int id) => timers.RemoveAll(t => t.id == id);

		internal static void tick(float dt)
		{
			now += dt * 1000;
			foreach (var t in timers.ToArray())
				while (t.due <= now && timers.Contains(t))
				{
					if (t.cb(t.id) && t.cycle > 0) t.due += t.cycle;
					else timers.Remove(t);
				}
		}
	}
}

// Stand-in for the SLua library: LuaState (one Lua 5.4 VM of KeraLua), LuaFunction, LuaTable.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using KeraLua;

namespace SLua
{
	public class LuaState : IDisposable
	{
		public delegate byte[] LoaderDelegate(string fn);
		public LoaderDelegate loaderDelegate;
		public IntPtr L;
		internal Lua lua;
		internal int cache, def, finish, trace;
		internal readonly Dictionary<Type, int> classes = new(), mt = new();
		internal readonly Dictionary<Type, Type> parents = new();
		internal readonly Dictionary<(IntPtr, Type), Delegate> delegates = new();
		internal readonly ConcurrentQueue<int> unref = new();
		static readonly Dictionary<IntPtr, LuaState> states = new();

		// Class records are tables {name, m, g, s, sm, sg, ss, p}: instance methods, getters, setters, their
		// static kinds and the parent class. A binding returns (true, results...) or (false, message).
		const string glue = @"
local rget, rset, rinv, gcf, logf, errf, csload = ...
local function chk(ok, ...) if ok == false then error((...), 2) end return ... end
local function wrap(f) return function(...) return chk(f(...)) end end
local rm = {}
local function rindex(u, k)
  local v, ism = chk(rget(u, k))
  if not ism then return v end
  local f = rm[k]
  if not f then f = function(...) return chk(rinv(k, ...)) end rm[k] = f end
  return f
end
local function find(c, t, k)
  repeat
    local v = c[t][k]
    if v ~= nil then return v end
    c = c.p
  until not c
end
local function inst(c)
  c.__cs, c.__gc = true, gcf
  c.__index = function(u, k)
    local v = find(c, 'm', k) if v ~= nil then return v end
    v = find(c, 'g', k) if v then return chk(v(u)) end
    return rindex(u, k)
  end
  c.__newindex = function(u, k, v)
    local s = find(c, 's', k)
    if s then chk(s(u, v)) else chk(rset(u, k, v)) end
  end
  c.__tostring = function(u) return rindex(u, 'ToString')(u) end
  c.__len = function(u) return u.Count or u.Length end
  return c
end
local function finish(c, con)
  inst(c)
  for k, f in pairs(c.m) do c.m[k] = wrap(f) end
  for k, f in pairs(c.sm) do c.sm[k] = wrap(f) end
  local S = _G
  for n in c.name:gmatch('[^%.]+') do
    local t = rawget(S, n)
    if t == nil then t = {} rawset(S, n, t) end
    S = t
  end
  setmetatable(S, {
    __index = function(t, k)
      local v = find(c, 'sm', k) if v ~= nil then return v end
      v = find(c, 'sg', k) if v then return chk(v(t)) end
    end,
    __newindex = function(t, k, v)
      local s = find(c, 'ss', k)
      if s then chk(s(t, v)) else rawset(t, k, v) end
    end,
    __call = con and wrap(con) })
end
print = function(...)
  local t = table.pack(...)
  for i = 1, t.n do t[i] = tostring(t[i]) end
  logf(table.concat(t, '\t'))
end
table.insert(package.searchers, 2, function(n)
  local f = chk(csload(n))
  if f then return f, n end
  return '\n\tno file ' .. n .. ' from loaderDelegate'
end)
return setmetatable({}, { __mode = 'v' }), inst({ m = {}, g = {}, s = {} }), finish,
  function(e) local m = debug.traceback(tostring(e), 2) errf(m) return m end";

		public LuaState()
		{
			lua = new Lua(false) { Encoding = Encoding.UTF8 };
			L = lua.Handle;
			states[L] = this;
			lua.OpenLibs();
			lua.LoadString(glue, "slua");
			foreach (var f in new LuaCSFunction[] { LuaObject.rget, LuaObject.rset, LuaObject.rinv, LuaObject.gc, log, logerr, csload }) LuaObject.pushFn(lua, f);
			if (lua.PCall(7, 4, 0) != LuaStatus.OK) throw new Exception(lua.ToString(-1));
			trace = lua.Ref(LuaRegistry.Index);
			finish = lua.Ref(LuaRegistry.Index);
			def = lua.Ref(LuaRegistry.Index);
			cache = lua.Ref(LuaRegistry.Index);
		}

		internal static LuaState get(IntPtr l) => states.TryGetValue(l, out var s) ? s : states[Lua.FromIntPtr(l).MainThread.Handle];

		static int log(IntPtr l) { UnityEngine.Debug.Log(Lua.FromIntPtr(l).ToString(1, false)); return 0; }
		static int logerr(IntPtr l) { UnityEngine.Debug.LogError(Lua.FromIntPtr(l).ToString(1, false)); return 0; }

		// The searcher of require: the chunk from loaderDelegate, nothing when it gives null.
		static int csload(IntPtr l)
		{
			var L = Lua.FromIntPtr(l);
			string n = L.ToString(1, false);
			var b = get(l).load(n);
			L.PushBoolean(true);
			if (b == null) return 1;
			if (L.LoadBuffer(b, "@" + n) != LuaStatus.OK) return LuaObject.error(l, L.ToString(-1, false));
			return 2;
		}

		internal byte[] load(string fn)
		{
			if (loaderDelegate != null)
				foreach (LoaderDelegate d in loaderDelegate.GetInvocationList())
				{
					var b = d(fn);
					if (b != null) return b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? b[3..] : b;
				}
			return null;
		}

		internal int newRef(Lua l)
		{
			while (unref.TryDequeue(out int r)) l.Unref(LuaRegistry.Index, r);
			return l.Ref(LuaRegistry.Index);
		}

		// The metatable of a C# type: its bound class or the nearest bound base class, else the reflection class.
		internal int meta(Type t)
		{
			if (mt.TryGetValue(t, out int r)) return r;
			for (var b = t; b != null; b = b.BaseType) if (classes.TryGetValue(b, out r)) return mt[t] = r;
			return mt[t] = def;
		}

		// Sets each bound class's parent to the nearest bound class up its base chain.
		internal void link()
		{
			mt.Clear();
			foreach (var kv in classes)
				for (var b = parents[kv.Key]; b != null; b = b.BaseType)
					if (classes.TryGetValue(b, out int p))
					{
						lua.RawGetInteger(LuaRegistry.Index, kv.Value);
						lua.RawGetInteger(LuaRegistry.Index, p);
						lua.SetField(-2, "p");
						lua.Pop(1);
						break;
					}
		}

		object run(byte[] code, string name)
		{
			int top = LuaObject.pushTry(L);
			object r = null;
			if (lua.LoadBuffer(code, name) != LuaStatus.OK) UnityEngine.Debug.LogError(lua.ToString(-1, false));
			else if (lua.PCall(0, -1, top) == LuaStatus.OK && lua.GetTop() > top) r = LuaObject.to(L, top + 1, null);
			lua.SetTop(top - 1);
			return r;
		}

		public object doString(string code) => run(Encoding.UTF8.GetBytes(code), "=doString");

		public object doFile(string fn)
		{
			var b = load(fn);
			if (b == null) { UnityEngine.Debug.LogError("Can't find " + fn); return null; }
			return run(b, "@" + fn);
		}

		// A dotted name walks the global tables; null when any part is missing.
		public LuaFunction getFunction(string key)
		{
			int top = lua.GetTop();
			lua.PushGlobalTable();
			foreach (var part in key.Split('.'))
			{
				if (lua.Type(-1) != LuaType.Table) { lua.SetTop(top); return null; }
				lua.PushString(part);
				lua.RawGet(-2);
			}
			var f = lua.Type(-1) == LuaType.Function ? new LuaFunction(this, newRef(lua)) : null;
			lua.SetTop(top);
			return f;
		}

		public void Dispose()
		{
			if (L == IntPtr.Zero) return;
			states.Remove(L);
			lua.Close();
			L = IntPtr.Zero;
		}
	}

	public class LuaVar
	{
		internal LuaState state;
		internal int valueref;
		internal LuaVar(LuaState s, int r) { state = s; valueref = r; }
		// The finalizer runs off the Lua thread, so the reference is freed by the state's next newRef.
		~LuaVar() { state.unref.Enqueue(valueref); }
		public IntPtr L => state.L;
		internal Lua lua => state.lua;
		internal void push() => lua.RawGetInteger(LuaRegistry.Index, valueref);
	}

	public class LuaFunction : LuaVar
	{
		internal LuaFunction(LuaState s, int r) : base(s, r) { }

		// The nArgs arguments are on the stack; the function goes below them. Results start at errfunc+1.
		public bool pcall(int nArgs, int errfunc)
		{
			push();
			lua.Insert(-nArgs - 1);
			return lua.PCall(nArgs, -1, errfunc) == LuaStatus.OK;
		}

		// Errors are logged by the handler and give null; otherwise the first result.
		public object call(params object[] args)
		{
			int top = LuaObject.pushTry(L);
			args ??= new object[0];
			foreach (var a in args) LuaObject.pushValue(L, a);
			// Only the first result is kept here, whereas SLua's call gives an object[] when the
			// function returns several values.
			object r = pcall(args.Length, top) && lua.GetTop() > top ? LuaObject.to(L, top + 1, null) : null;
			lua.SetTop(top - 1);
			return r;
		}
	}

	public class LuaTable : LuaVar, IEnumerable<LuaTable.TablePair>
	{
		public struct TablePair
		{
			public object key;
			public object value;
		}

		internal LuaTable(LuaState s, int r) : base(s, r) { }
		public LuaTable(LuaState s) : base(s, newTable(s)) { }
		static int newTable(LuaState s) { s.lua.NewTable(); return s.newRef(s.lua); }

		public object this[string key] { get => get(key); set => set(key, value); }
		public object this[int key] { get => get(key); set => set(key, value); }

		object get(object k)
		{
			push();
			LuaObject.pushValue(L, k);
			lua.GetTable(-2);
			var r = LuaObject.to(L, -1, null);
			lua.Pop(2);
			return r;
		}

		void set(object k, object v)
		{
			push();
			LuaObject.pushValue(L, k);
			LuaObject.pushValue(L, v);
			lua.SetTable(-3);
			lua.Pop(1);
		}

		public IEnumerator<TablePair> GetEnumerator()
		{
			var list = new List<TablePair>();
			push();
			lua.PushNil();
			while (lua.Next(-2))
			{
				list.Add(new TablePair { key = LuaObject.to(L, -2, null), value = LuaObject.to(L, -1, null) });
				lua.Pop(1);
			}
			lua.Pop(1);
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}

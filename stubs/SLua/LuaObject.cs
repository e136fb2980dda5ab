// Stand-in for the SLua library: LuaObject (the helpers of the generated Lua_* bindings), attributes, LuaCSFunction, LuaDLL; over KeraLua (Lua 5.4).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using KeraLua;
using LuaInterface;

namespace LuaInterface
{
	// Handle table of the C# objects that Lua userdata hold (a userdata stores only the handle).
	static class ObjectCache
	{
		static int next;
		internal static readonly Dictionary<int, object> objs = new();
		internal static readonly Dictionary<object, int> ids = new(ReferenceEqualityComparer.Instance);
		internal static int add(object o, bool keep)
		{
			objs[++next] = o;
			if (keep) ids[o] = next;
			return next;
		}
		internal static void remove(int h)
		{
			if (objs.Remove(h, out var o) && o != null && ids.TryGetValue(o, out int c) && c == h) ids.Remove(o);
		}
	}
}

namespace SLua
{
	public delegate int LuaCSFunction(IntPtr l);

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
	public class CustomLuaClassAttribute : Attribute { }
	public class DoNotToLuaAttribute : Attribute { }
	public class LuaBinderAttribute : Attribute
	{
		public int order;
		public LuaBinderAttribute(int order) { this.order = order; }
	}
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type t) { }
	}

	/// <summary>
	/// Only these three C API calls exist here, each forwarded to the KeraLua state behind the
	/// handle, whereas SLua's LuaDLL exposes the Lua C API by P/Invoking its own native library.
	/// </summary>
	public static class LuaDLL
	{
		public static void lua_settop(IntPtr l, int n) => LuaObject.lua(l).SetTop(n);
		public static int lua_gettop(IntPtr l) => LuaObject.lua(l).GetTop();
		public static void lua_pushstring(IntPtr l, string s) => LuaObject.lua(l).PushString(s);
	}

	public class LuaObject
	{
		const int Reg = (int)LuaRegistry.Index;
		const BindingFlags Inst = BindingFlags.Public | BindingFlags.Instance;
		// Every C# function reaches native Lua through this one kept-alive trampoline; upvalue 1 indexes fns.
		static readonly KeraLua.LuaFunction tramp = Tramp;
		static readonly List<LuaCSFunction> fns = new();
		static readonly Dictionary<LuaCSFunction, int> fnIdx = new();
		static readonly Dictionary<Type, MethodInfo> trampolines = new();

		internal static Lua lua(IntPtr l) => Lua.FromIntPtr(l);

		static int Tramp(IntPtr l)
		{
			var f = fns[(int)lua(l).ToInteger(Reg - 1)];
			try { return f(l); }
			catch (Exception e) { return error(l, e); }
		}

		internal static void pushFn(Lua L, LuaCSFunction f)
		{
			if (!fnIdx.TryGetValue(f, out int i)) { fnIdx[f] = i = fns.Count; fns.Add(f); }
			L.PushInteger(i);
			L.PushCClosure(tramp, 1);
		}

		// ---- registration ----
		public static void getTypeTable(IntPtr l, string name)
		{
			var L = lua(l);
			L.NewTable();
			foreach (var k in new[] { "m", "g", "s", "sm", "sg", "ss" }) { L.NewTable(); L.SetField(-2, k); }
			L.PushString(name);
			L.SetField(-2, "name");
		}

		static void put(Lua L, string tbl, string name, LuaCSFunction f)
		{
			if (f == null) return;
			L.GetField(-1, tbl);
			pushFn(L, f);
			L.SetField(-2, name);
			L.Pop(1);
		}

		// A wrapper named X_s is the static member X.
		public static void addMember(IntPtr l, LuaCSFunction f)
		{
			string n = f.Method.Name;
			bool st = n.EndsWith("_s");
			put(lua(l), st ? "sm" : "m", st ? n.Substring(0, n.Length - 2) : n, f);
		}

		public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool instance)
		{
			var L = lua(l);
			put(L, instance ? "g" : "sg", name, get);
			put(L, instance ? "s" : "ss", name, set);
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self) => createTypeMetatable(l, con, self, null);

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
		{
			var L = lua(l);
			var s = LuaState.get(l);
			L.RawGetInteger(LuaRegistry.Index, s.finish);
			L.PushCopy(-2);
			if (con == null) L.PushNil(); else pushFn(L, con);
			if (L.PCall(2, 0, 0) != LuaStatus.OK) throw new Exception(L.ToString(-1));
			s.classes[self] = L.Ref(LuaRegistry.Index);
			s.parents[self] = parent ?? self.BaseType;
			s.link();
		}

		// ---- values C# -> Lua ----
		public static void pushValue(IntPtr l, object o)
		{
			var L = lua(l);
			switch (o)
			{
				case null: L.PushNil(); return;
				case bool b: L.PushBoolean(b); return;
				case string s: L.PushString(s); return;
				case LuaVar v: L.RawGetInteger(LuaRegistry.Index, v.valueref); return;
				case UnityEngine.Object u when !u: L.PushNil(); return;
			}
			var tc = Type.GetTypeCode(o.GetType());
			if (tc >= TypeCode.Char && tc <= TypeCode.Int64) L.PushInteger(Convert.ToInt64(o));
			else if (tc >= TypeCode.UInt64 && tc <= TypeCode.Decimal) L.PushNumber(Convert.ToDouble(o));
			else pushObject(LuaState.get(l), L, o);
		}

		// The same object always comes back as the same userdata while Lua holds it; structs are boxed copies.
		static void pushObject(LuaState s, Lua L, object o)
		{
			bool keep = !o.GetType().IsValueType;
			if (keep && ObjectCache.ids.TryGetValue(o, out int h))
			{
				L.RawGetInteger(LuaRegistry.Index, s.cache);
				if (L.RawGetInteger(-1, h) == LuaType.UserData) { L.Remove(-2); return; }
				L.Pop(2);
			}
			h = ObjectCache.add(o, keep);
			Marshal.WriteInt32(L.NewUserData(4), h);
			L.RawGetInteger(LuaRegistry.Index, s.meta(o.GetType()));
			L.SetMetaTable(-2);
			L.RawGetInteger(LuaRegistry.Index, s.cache);
			L.PushCopy(-2);
			L.RawSetInteger(-2, h);
			L.Pop(1);
		}

		// ---- values Lua -> C# ----
		static object csObject(Lua L, int p)
		{
			if (L.GetMetaField(p, "__cs") == LuaType.Nil) return null;
			L.Pop(1);
			return ObjectCache.objs.TryGetValue(Marshal.ReadInt32(L.ToUserData(p)), out var o) ? o : null;
		}

		static bool integral(Type t) => Type.GetTypeCode(t) is >= TypeCode.Char and <= TypeCode.UInt64;

		// Converts the value at p to type t (null or object: the natural C# value; numbers give double).
		internal static object to(IntPtr l, int p, Type t)
		{
			var L = lua(l);
			p = L.AbsIndex(p);
			if (t == typeof(object)) t = null;
			if (t != null) t = Nullable.GetUnderlyingType(t) ?? t;
			switch (L.Type(p))
			{
				case LuaType.Boolean: return L.ToBoolean(p);
				case LuaType.Number:
					if (t == null) return L.ToNumber(p);
					if (t.IsEnum) return Enum.ToObject(t, (long)L.ToNumber(p));
					object n = L.IsInteger(p) ? L.ToInteger(p) : L.ToNumber(p);
					if (n is double d && integral(t)) n = (long)d;
					return Convert.ChangeType(n, t, CultureInfo.InvariantCulture);
				case LuaType.String:
					if (t == typeof(byte[])) return L.ToBuffer(p, false);
					string str = L.ToString(p, false);
					if (t == null || t == typeof(string)) return str;
					return t.IsEnum ? Enum.Parse(t, str) : Convert.ChangeType(str, t, CultureInfo.InvariantCulture);
				case LuaType.Function:
					var s = LuaState.get(l);
					if (t != null && typeof(Delegate).IsAssignableFrom(t)) return makeDelegate(s, L, p, t);
					L.PushCopy(p);
					return new LuaFunction(s, s.newRef(L));
				case LuaType.Table:
					if (t != null && t.IsArray)
					{
						var a = Array.CreateInstance(t.GetElementType(), L.RawLen(p));
						for (int i = 0; i < a.Length; i++) { L.RawGetInteger(p, i + 1); a.SetValue(to(l, -1, t.GetElementType()), i); L.Pop(1); }
						return a;
					}
					if (t != null && t.IsValueType)
					{
						// A struct (Vector3, Color...) from {x=..,y=..} or {1,2,..}
						object v = Activator.CreateInstance(t);
						int i = 0;
						foreach (var f in t.GetFields(Inst))
						{
							if (L.GetField(p, f.Name) == LuaType.Nil) { L.Pop(1); L.RawGetInteger(p, ++i); } else i++;
							if (!L.IsNil(-1)) f.SetValue(v, to(l, -1, f.FieldType));
							L.Pop(1);
						}
						return v;
					}
					var st = LuaState.get(l);
					L.PushCopy(p);
					return new LuaTable(st, st.newRef(L));
				case LuaType.UserData: return csObject(L, p);
			}
			return t != null && t.IsValueType ? Activator.CreateInstance(t) : null;
		}

		static Delegate makeDelegate(LuaState s, Lua L, int p, Type t)
		{
			var key = (L.ToPointer(p), t);
			if (!s.delegates.TryGetValue(key, out var d))
			{
				L.PushCopy(p);
				s.delegates[key] = d = Delegate.CreateDelegate(t, new LuaFunction(s, s.newRef(L)), trampoline(t));
			}
			return d;
		}

		// LuaDelegation.Lua_<Name>(LuaFunction, args of t) for delegate type t, e.g. Lua_UIEventListener_VoidDelegate.
		static MethodInfo trampoline(Type t)
		{
			if (trampolines.TryGetValue(t, out var r)) return r;
			var inv = t.GetMethod("Invoke");
			var ps = new[] { typeof(LuaFunction) }.Concat(inv.GetParameters().Select(x => x.ParameterType));
			string n = t.Name.Split('`')[0];
			for (var d = t.DeclaringType; d != null; d = d.DeclaringType) n = d.Name + "_" + n;
			var host = typeof(LuaObject).Assembly.GetType("SLua.LuaDelegation") ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType("SLua.LuaDelegation")).First(x => x != null);
			r = host.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m =>
				m.Name.Contains("_" + n) && m.ReturnType == inv.ReturnType && m.GetParameters().Select(x => x.ParameterType).SequenceEqual(ps));
			return trampolines[t] = r ?? throw new Exception("no LuaDelegation trampoline for " + t);
		}

		public static bool checkType<T>(IntPtr l, int p, out T v)
		{
			object o = to(l, p, typeof(T));
			if (o != null && !(o is T)) throw new Exception("expect " + typeof(T).Name + " at argument " + p + ", got " + lua(l).TypeName(p));
			v = (T)o;
			return true;
		}

		// Returns 0 for "=", 1 for "+=" and 2 for "-=": Lua writes x = fn, or x = {"+=", fn} / {"-=", fn}.
		public static int checkDelegate<T>(IntPtr l, int p, out T d)
		{
			var L = lua(l);
			int op = 0;
			if (L.Type(p) == LuaType.Table)
			{
				L.RawGetInteger(p, 1);
				string s = L.ToString(-1, false);
				op = s == "+=" ? 1 : s == "-=" ? 2 : 0;
				L.RawGetInteger(p, 2);
				checkType(l, -1, out d);
				L.Pop(2);
			}
			else checkType(l, p, out d);
			return op;
		}

		public static object checkSelf(IntPtr l)
		{
			var o = lua(l).IsUserData(1) ? to(l, 1, null) : null;
			return o ?? throw new Exception("expect self (use ':' to call an instance member), got " + lua(l).TypeName(1));
		}

		static bool match(IntPtr l, int p, Type t)
		{
			var L = lua(l);
			if (t == typeof(object)) return true;
			if (t.IsByRef) t = t.GetElementType();
			bool dg = typeof(Delegate).IsAssignableFrom(t);
			switch (L.Type(p))
			{
				case LuaType.None:
				case LuaType.Nil: return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
				case LuaType.Number: return t.IsEnum || t.IsPrimitive && t != typeof(bool);
				case LuaType.String: return t == typeof(string) || t == typeof(byte[]);
				case LuaType.Boolean: return t == typeof(bool);
				case LuaType.Function: return dg || t == typeof(LuaFunction);
				case LuaType.Table: return dg || t == typeof(LuaTable) || t.IsArray || t.IsValueType && !t.IsPrimitive && !t.IsEnum;
				case LuaType.UserData: var o = csObject(L, p); return o == null ? !t.IsValueType : t.IsInstanceOfType(o);
			}
			return false;
		}

		// true when the arguments from..total are exactly of the types t (overload choice of the bindings).
		public static bool matchType(IntPtr l, int total, int from, params Type[] t)
		{
			if (total - from + 1 != t.Length) return false;
			for (int i = 0; i < t.Length; i++) if (!match(l, from + i, t[i])) return false;
			return true;
		}

		// A binding returns (false, message); the Lua side of the wrapper raises it as a Lua error.
		public static int error(IntPtr l, Exception e) => error(l, (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).ToString());

		public static int error(IntPtr l, string msg)
		{
			var L = lua(l);
			L.PushBoolean(false);
			L.PushString(msg);
			return 2;
		}

		// Pushes the error handler (logs the message with a traceback) and returns its stack index.
		public static int pushTry(IntPtr l)
		{
			var L = lua(l);
			L.RawGetInteger(LuaRegistry.Index, LuaState.get(l).trace);
			return L.GetTop();
		}

		// ---- the Lua side's helpers (see LuaState.glue) ----
		static Type[] keyValue(object o) => o.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IDictionary<,>))?.GetGenericArguments() ?? new[] { typeof(object), typeof(object) };
		static PropertyInfo prop(Type t, string k) => t.GetProperties(Inst).FirstOrDefault(p => p.Name == k && p.GetIndexParameters().Length == 0);

		static bool key(IntPtr l, object o, out object k)
		{
			k = null;
			try { k = to(l, 2, keyValue(o)[0]); } catch (Exception) { }
			return k != null;
		}

		// u[k] for a C# object without a bound member: list index (0-based), dictionary key, field, property; (true, nil, true) for a method
		internal static int rget(IntPtr l)
		{
			var L = lua(l);
			object o = to(l, 1, null), k;
			pushValue(l, true);
			if (o is IList li && L.IsNumber(2)) { int i = (int)L.ToNumber(2); pushValue(l, i >= 0 && i < li.Count ? li[i] : null); return 2; }
			if (o is IDictionary d && key(l, o, out k) && d.Contains(k)) { pushValue(l, d[k]); return 2; }
			if (o == null || !L.IsString(2) || L.IsNumber(2)) return 1;
			string n = L.ToString(2, false);
			var t = o.GetType();
			var p = prop(t, n);
			if (p != null) { pushValue(l, p.GetValue(o)); return 2; }
			var f = t.GetField(n, Inst);
			if (f != null) { pushValue(l, f.GetValue(o)); return 2; }
			if (!t.GetMethods(Inst).Any(m => m.Name == n)) return 1;
			L.PushNil();
			L.PushBoolean(true);
			return 3;
		}

		internal static int rset(IntPtr l)
		{
			var L = lua(l);
			object o = to(l, 1, null), k;
			if (o is IList li && L.IsNumber(2)) li[(int)L.ToNumber(2)] = to(l, 3, o.GetType().IsArray ? o.GetType().GetElementType() : o.GetType().GetGenericArguments().FirstOrDefault());
			else if (o is IDictionary d && key(l, o, out k)) d[k] = to(l, 3, keyValue(o)[1]);
			else
			{
				string n = L.ToString(2, false);
				var p = o == null ? null : prop(o.GetType(), n);
				var f = o?.GetType().GetField(n, Inst);
				if (p != null) p.SetValue(o, to(l, 3, p.PropertyType));
				else if (f != null) f.SetValue(o, to(l, 3, f.FieldType));
				else throw new Exception("no member " + n + " in " + o?.GetType());
			}
			pushValue(l, true);
			return 1;
		}

		// rinv(name, self, args...): calls the first method of that name whose parameters match the arguments.
		internal static int rinv(IntPtr l)
		{
			var L = lua(l);
			string n = L.ToString(1, false);
			object o = to(l, 2, null);
			int argc = L.GetTop() - 2;
			var m = o?.GetType().GetMethods(Inst).FirstOrDefault(x => x.Name == n && x.GetParameters().Length == argc && x.GetParameters().Select((q, i) => match(l, i + 3, q.ParameterType)).All(b => b))
				?? throw new Exception("no method " + n + " of " + argc + " arguments in " + o?.GetType());
			var r = m.Invoke(o, m.GetParameters().Select((q, i) => to(l, i + 3, q.ParameterType)).ToArray());
			pushValue(l, true);
			if (m.ReturnType == typeof(void)) return 1;
			pushValue(l, r);
			return 2;
		}

		internal static int gc(IntPtr l)
		{
			ObjectCache.remove(Marshal.ReadInt32(lua(l).ToUserData(1)));
			return 0;
		}
	}
}

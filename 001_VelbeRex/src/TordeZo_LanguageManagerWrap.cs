/*
 * Exposes TordeZo.LanguageManager to Lua, covering setup and language switching, string lookup and
 * formatting, helpers for Text components, a constructor, and a set of fields. Every method
 * callback expects the manager at stack slot 1 and picks an overload by stack count, filling
 * omitted trailing parameters with null or false. Calls that accept format arguments gather every
 * stack value past the fixed parameters into an object array through ToVarObject. Field accessors
 * read the receiver with ToObject so that a nil receiver can be reported with a field-specific
 * message.
 */
using System;
using LuaInterface;

public class TordeZo_LanguageManagerWrap
{
	public static void Register(LuaState L)
	{
		// Names Manager<LanguageManager> as the base type so that Lua treats the class as derived
		// from it.
		L.BeginClass(typeof(TordeZo.LanguageManager), typeof(TordeZo.Manager<TordeZo.LanguageManager>), null);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("SetLanguage", SetLanguage);
		L.RegFunction("Reset", Reset);
		L.RegFunction("IsExists", IsExists);
		L.RegFunction("Get", Get);
		L.RegFunction("Format", Format);
		L.RegFunction("DealArabic", DealArabic);
		L.RegFunction("SetTextComponentAlignment", SetTextComponentAlignment);
		L.RegFunction("UpdateText", UpdateText);
		L.RegFunction("New", _CreateTordeZo_LanguageManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Only languages and Strings get setters; LanguagePath, textAlignment, isInited and
		// Language receive null and are read-only from Lua.
		L.RegVar("languages", get_languages, set_languages);
		L.RegVar("LanguagePath", get_LanguagePath, null);
		L.RegVar("textAlignment", get_textAlignment, null);
		L.RegVar("Strings", get_Strings, set_Strings);
		L.RegVar("isInited", get_isInited, null);
		L.RegVar("Language", get_Language, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With 3 values, both trailing parameters are null. With 4, the string at slot 4 is
			// supplied. With 5, a System.Action is supplied as well, and any other count raises a
			// Lua error.
			if (count == 3)
			{
				TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string[] arg1 = ToLua.ToStringArray(L, 3);
				obj.Initialize(arg0, arg1, null, null);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string[] arg1 = ToLua.ToStringArray(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				obj.Initialize(arg0, arg1, arg2, null);
				return 0;
			}
			else if (count == 5)
			{
				TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string[] arg1 = ToLua.ToStringArray(L, 3);
				string arg2 = ToLua.CheckString(L, 4);
				// CheckDelegate turns the Lua value at slot 5 into a System.Action, so a Lua
				// function can be passed where Initialize takes an Action.
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				obj.Initialize(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.LanguageManager.Initialize");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLanguage(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With 2 values, the call becomes SetLanguage(name, null, false); 3 values add an
			// Action, and 4 also read a boolean from slot 4. Because the default is false, a
			// caller must pass all four values to set that flag to true.
			if (count == 2)
			{
				TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.SetLanguage(arg0, null, false);
				return 0;
			}
			else if (count == 3)
			{
				TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				obj.SetLanguage(arg0, arg1, false);
				return 0;
			}
			else if (count == 4)
			{
				TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.SetLanguage(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.LanguageManager.SetLanguage");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
			obj.Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsExists(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.IsExists(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Both branches test the same types. This one takes exactly 2 values and calls the
			// one-argument Get, so the next branch runs only with 3 or more values.
			if (count == 2 && TypeChecker.CheckTypes<TordeZo.LanguageManager>(L, 1) && TypeChecker.CheckTypes<string>(L, 2))
			{
				TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string o = obj.Get(arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count >= 2 && TypeChecker.CheckTypes<TordeZo.LanguageManager>(L, 1) && TypeChecker.CheckTypes<string>(L, 2))
			{
				TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// Extra values start at slot 3. For Get(mgr, "key", 5, "x"), count is 4, so the
				// array has 4 - 2 = 2 entries, taken from slots 3 and 4.
				object[] arg1 = new object[count - 2];
				for (int i = 0; i < arg1.Length; i++) arg1[i] = ToLua.ToVarObject(L, 3 + i);
				string o = obj.Get(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.LanguageManager.Get");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Format(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Unlike Get, Format always uses the params path, so with exactly 2 values the array
			// is empty. No TypeChecker guard runs here; the types are checked only inside
			// CheckObject and CheckString.
			if (count >= 2)
			{
				TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				object[] arg1 = new object[count - 2];
				for (int i = 0; i < arg1.Length; i++) arg1[i] = ToLua.ToVarObject(L, 3 + i);
				string o = obj.Format(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.LanguageManager.Format");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DealArabic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.UI.Text arg1 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 3);
			// Exactly three values are required: the manager, a string and a UI Text component.
			// The string that DealArabic returns is pushed as the single result.
			string o = obj.DealArabic(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTextComponentAlignment(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
			UnityEngine.UI.Text arg0 = (UnityEngine.UI.Text)ToLua.CheckObject<UnityEngine.UI.Text>(L, 2);
			obj.SetTextComponentAlignment(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateText(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count >= 3)
			{
				TordeZo.LanguageManager obj = (TordeZo.LanguageManager)ToLua.CheckObject<TordeZo.LanguageManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				// UpdateText has three fixed values, so extras start at slot 4. A call with 5
				// values builds a 2-element array from slots 4 and 5, and a call with exactly 3
				// values builds an empty array.
				object[] arg2 = new object[count - 3];
				for (int i = 0; i < arg2.Length; i++) arg2[i] = ToLua.ToVarObject(L, 4 + i);
				obj.UpdateText(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.LanguageManager.UpdateText");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_LanguageManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts no values at all, so it must be called as LanguageManager.New(); colon
			// syntax would add a self value and make the count 1.
			if (count == 0)
			{
				TordeZo.LanguageManager o = new TordeZo.LanguageManager();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.LanguageManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_languages(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)o;
			System.Collections.Generic.IList<string> ret = obj.languages;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index languages on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_languages(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)o;
			// The new value must be an IList<string> object at slot 2, and it replaces the list
			// the manager holds.
			System.Collections.Generic.IList<string> arg0 = (System.Collections.Generic.IList<string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.IList<string>));
			obj.languages = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index languages on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LanguagePath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)o;
			string ret = obj.LanguagePath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LanguagePath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_textAlignment(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)o;
			UnityEngine.TextAnchor ret = obj.textAlignment;
			// textAlignment is a UnityEngine.TextAnchor enum value and is pushed through the
			// ToLua.Push overload that accepts it.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index textAlignment on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Strings(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)o;
			TordeZo.Data ret = obj.Strings;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Strings on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Strings(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)o;
			// Strings can be replaced from Lua with any TordeZo.Data object placed at slot 2.
			TordeZo.Data arg0 = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 2);
			obj.Strings = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Strings on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInited(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)o;
			// isInited has no setter registered, so Lua can read the flag but not change it.
			bool ret = obj.isInited;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isInited on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Language(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.LanguageManager obj = (TordeZo.LanguageManager)o;
			// Language is registered without a setter, so it is read-only from Lua.
			string ret = obj.Language;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Language on a nil value");
		}
	}
}

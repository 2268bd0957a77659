/*
 * Exposes a Lua manager component to Lua through tolua, with TordeZo.ManagerMono<LuaManager> as
 * its base. The wrappers cover module loading and lookup, calling Lua functions and running code
 * by name, and opening, closing and preloading panels. Some wrappers choose their form by the
 * number of stack values. OpenPanel fills omitted trailing arguments with fixed defaults, and
 * CallFunction gathers everything past its fourth slot into an object array. Callbacks written in
 * Lua arrive as System.Action delegates built by CheckDelegate. GetModuleName and EntryScript are
 * static, so they read no receiver from slot 1.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_LuaManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.LuaManager), typeof(TordeZo.ManagerMono<VelbeRex.CYTERIA.LuaManager>), null);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("Require", Require);
		L.RegFunction("IsRequired", IsRequired);
		L.RegFunction("CallFunction", CallFunction);
		L.RegFunction("RunCode", RunCode);
		L.RegFunction("OpenPanel", OpenPanel);
		L.RegFunction("OpenSubPanel", OpenSubPanel);
		L.RegFunction("ClosePanel", ClosePanel);
		L.RegFunction("PreloadPanels", PreloadPanels);
		L.RegFunction("GetModuleName", GetModuleName);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("EntryScript", get_EntryScript, null);
		L.RegVar("isInited", get_isInited, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
			// CheckDelegate turns the Lua function in slot 2 into a System.Action that the manager
			// can call later.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.Initialize(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Require(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Slot 3 is read as a boolean and becomes Require's second parameter.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.Require(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRequired(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.IsRequired(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallFunction(IntPtr L)
	{
		try
		{
			// count includes the receiver. With count 6, the receiver, two strings and the flag
			// fill slots 1 to 4, and arg3 gets length 2 from slots 5 and 6. With exactly 4 values,
			// arg3 is an empty array.
			int count = LuaDLL.lua_gettop(L);

			if (count >= 4)
			{
				VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				object[] arg3 = new object[count - 4];
				// ToVarObject converts each extra value according to its own Lua type, with no
				// expected type, so mixed values are accepted.
				for (int i = 0; i < arg3.Length; i++) arg3[i] = ToLua.ToVarObject(L, 5 + i);
				object[] o = obj.CallFunction(arg0, arg1, arg2, arg3);
				// The cast to Array selects the array overload of Push. The whole result goes back
				// as one Lua value rather than being spread into several results.
				ToLua.Push(L, (Array)o);
				return 1;
			}
			else
			{
				// Fewer than four values means the receiver, one of the two strings, or the flag
				// is missing.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.LuaManager.CallFunction");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RunCode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.RunCode(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenPanel(IntPtr L)
	{
		try
		{
			// The stack count picks the form. For example, count 3 calls OpenPanel(name, flag,
			// null, null, true).
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// With only the name given, the remaining parameters become false, null, null and
				// true. Each longer form replaces these defaults left to right, so Lua can omit
				// trailing arguments but cannot skip a middle one.
				obj.OpenPanel(arg0, false, null, null, true);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.OpenPanel(arg0, arg1, null, null, true);
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				obj.OpenPanel(arg0, arg1, arg2, null, true);
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				string arg3 = ToLua.CheckString(L, 5);
				obj.OpenPanel(arg0, arg1, arg2, arg3, true);
				return 0;
			}
			else if (count == 6)
			{
				VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
				string arg3 = ToLua.CheckString(L, 5);
				// Only the six-value form lets Lua set the last flag; every shorter form passes
				// true.
				bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
				obj.OpenPanel(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Counts below 2 or above 6 match no form and raise a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.LuaManager.OpenPanel");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenSubPanel(IntPtr L)
	{
		try
		{
			// All four values are required, including the callback; OpenSubPanel has no shorter
			// form.
			ToLua.CheckArgsCount(L, 4);
			VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
			obj.OpenSubPanel(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClosePanel(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.ClosePanel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreloadPanels(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)ToLua.CheckObject<VelbeRex.CYTERIA.LuaManager>(L, 1);
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.PreloadPanels(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModuleName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The method is static, so slot 1 holds the string argument itself and Lua calls it
			// with dot syntax, not a colon.
			string arg0 = ToLua.CheckString(L, 1);
			string o = VelbeRex.CYTERIA.LuaManager.GetModuleName(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EntryScript(IntPtr L)
	{
		try
		{
			// EntryScript is static and is read without looking at the stack. It is registered
			// with a null setter, so it is read-only from Lua.
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.LuaManager.EntryScript);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInited(IntPtr L)
	{
		object o = null;

		try
		{
			// isInited is an instance field read through the receiver in slot 1, and it is
			// read-only from Lua.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.LuaManager obj = (VelbeRex.CYTERIA.LuaManager)o;
			bool ret = obj.isInited;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isInited on a nil value");
		}
	}
}

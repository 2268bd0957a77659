/*
 * Exposes the guide manager to Lua, registered with a singleton MonoBehaviour base typed on the
 * manager itself. Instance methods expect the manager at index 1, followed by their arguments. For
 * methods with optional trailing parameters, the stack size decides which arguments come from Lua
 * and which are filled with fixed defaults. Five tuning fields are static and are read or written
 * without touching a receiver, while the current guide info and target are read-only instance
 * fields. Any exception is turned into a Lua error.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_UIGuideManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.UIGuideManager), typeof(TordeZo.SingletonMono<VelbeRex.CYTERIA.UI.UIGuideManager>), null);
		L.RegFunction("Enable", Enable);
		L.RegFunction("Disable", Disable);
		L.RegFunction("GetMissionList", GetMissionList);
		L.RegFunction("ClearMissionList", ClearMissionList);
		L.RegFunction("AddGuideItem", AddGuideItem);
		L.RegFunction("RemoveGuideItem", RemoveGuideItem);
		L.RegFunction("SkipGuide", SkipGuide);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Close", Close);
		L.RegFunction("StartGuide", StartGuide);
		L.RegFunction("ReadStory", ReadStory);
		L.RegFunction("ShowGuide", ShowGuide);
		L.RegFunction("SetGuideItemComponent", SetGuideItemComponent);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The next five variables are static fields on the manager type, and their accessors below
		// never look at a receiver.
		L.RegVar("checkInterval", get_checkInterval, set_checkInterval);
		L.RegVar("maxCheckTimes", get_maxCheckTimes, set_maxCheckTimes);
		L.RegVar("minPriority", get_minPriority, set_minPriority);
		L.RegVar("findRetry", get_findRetry, set_findRetry);
		L.RegVar("missionListSortFields", get_missionListSortFields, set_missionListSortFields);
		// currentGuideInfo and currentTarget get null setters, so Lua can only read them.
		L.RegVar("currentGuideInfo", get_currentGuideInfo, null);
		L.RegVar("currentTarget", get_currentTarget, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Enable(IntPtr L)
	{
		try
		{
			// Enable, Disable, ClearMissionList, Clear, Close and StartGuide each take only the
			// manager. Exactly one stack value is allowed, so extra arguments are rejected.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			obj.Enable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Disable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			obj.Disable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMissionList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			// The mission list is a List of IData and is pushed as one wrapped object.
			System.Collections.Generic.List<TordeZo.IData> o = obj.GetMissionList();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearMissionList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			obj.ClearMissionList();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddGuideItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			// The guide item to register must be a UIGuideItem at index 2. RemoveGuideItem below
			// reads it the same way.
			VelbeRex.CYTERIA.UI.UIGuideItem arg0 = (VelbeRex.CYTERIA.UI.UIGuideItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideItem>(L, 2);
			obj.AddGuideItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveGuideItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideItem arg0 = (VelbeRex.CYTERIA.UI.UIGuideItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideItem>(L, 2);
			obj.RemoveGuideItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkipGuide(IntPtr L)
	{
		try
		{
			// SkipGuide needs exactly three values: the manager, a string and a number.
			ToLua.CheckArgsCount(L, 3);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The number is truncated toward zero, so 4.8 is passed as 4.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SkipGuide(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			obj.Clear();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			obj.Close();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartGuide(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			obj.StartGuide();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadStory(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// ReadStory's boolean result is the only value returned to Lua.
			bool o = obj.ReadStory(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowGuide(IntPtr L)
	{
		try
		{
			// The stack size selects the overload. Three values call the two-argument ShowGuide,
			// four values add a Data object and fill the float with 0.5, and five values pass the
			// float from Lua. So mgr:ShowGuide(go, key, data) behaves like passing 0.5 explicitly.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.ShowGuide(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				TordeZo.Data arg2 = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 4);
				// 0.5 is supplied as the fourth argument when Lua leaves it out.
				obj.ShowGuide(arg0, arg1, arg2, (float)(0.5));
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				TordeZo.Data arg2 = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 4);
				// The Lua double is narrowed to float, so digits beyond float precision are lost.
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				obj.ShowGuide(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Any other count, such as two values or six, raises this invalid-arguments error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.UI.UIGuideManager.ShowGuide");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGuideItemComponent(IntPtr L)
	{
		try
		{
			// The stack size decides how many trailing arguments Lua supplied. Three values fill
			// the flag with false, the list with null and the int with 0. Four take the flag from
			// Lua, five also take the list, and six pass all five. For example,
			// mgr:SetGuideItemComponent(go, "k", true) has four values and calls the method with
			// (go, "k", true, null, 0).
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				obj.SetGuideItemComponent(arg0, arg1, false, null, (int)(0));
				return 0;
			}
			else if (count == 4)
			{
				VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.SetGuideItemComponent(arg0, arg1, arg2, null, (int)(0));
				return 0;
			}
			else if (count == 5)
			{
				VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				// The list at index 5 is checked against the List of strings type before use.
				System.Collections.Generic.List<string> arg3 = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<string>));
				obj.SetGuideItemComponent(arg0, arg1, arg2, arg3, (int)(0));
				return 0;
			}
			else if (count == 6)
			{
				VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIGuideManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				string arg1 = ToLua.CheckString(L, 3);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
				System.Collections.Generic.List<string> arg3 = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 5, typeof(System.Collections.Generic.List<string>));
				// The last number is truncated toward zero before being passed as the int
				// parameter.
				int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
				obj.SetGuideItemComponent(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.UI.UIGuideManager.SetGuideItemComponent");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_checkInterval(IntPtr L)
	{
		try
		{
			// Static getters read nothing from the stack. The value comes from the type itself, so
			// the catch has no receiver to report.
			LuaDLL.lua_pushnumber(L, VelbeRex.CYTERIA.UI.UIGuideManager.checkInterval);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_checkInterval(IntPtr L)
	{
		try
		{
			// Static setters read the new value at index 2 and leave index 1 unread. The Lua
			// number is narrowed to float here.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.UIGuideManager.checkInterval = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxCheckTimes(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.UIGuideManager.maxCheckTimes);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxCheckTimes(IntPtr L)
	{
		try
		{
			// maxCheckTimes, minPriority and findRetry all take their value with the same int
			// truncation, so 3.9 stores 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.UIGuideManager.maxCheckTimes = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minPriority(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.UIGuideManager.minPriority);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minPriority(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.UIGuideManager.minPriority = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_findRetry(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.UIGuideManager.findRetry);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_findRetry(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.UIGuideManager.findRetry = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_missionListSortFields(IntPtr L)
	{
		try
		{
			// The cast to Array selects the array overload of Push, so the SortField array reaches
			// Lua as one value.
			ToLua.Push(L, (Array)VelbeRex.CYTERIA.UI.UIGuideManager.missionListSortFields);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_missionListSortFields(IntPtr L)
	{
		try
		{
			// The replacement must be a SortField array at index 2, checked against that exact
			// array type.
			TordeZo.SortField[] arg0 = (TordeZo.SortField[])ToLua.CheckObject(L, 2, typeof(TordeZo.SortField[]));
			VelbeRex.CYTERIA.UI.UIGuideManager.missionListSortFields = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentGuideInfo(IntPtr L)
	{
		object o = null;

		try
		{
			// currentGuideInfo is an instance field, so unlike the static fields it needs the
			// manager at index 1.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)o;
			TordeZo.Data ret = obj.currentGuideInfo;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentGuideInfo on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentTarget(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIGuideManager obj = (VelbeRex.CYTERIA.UI.UIGuideManager)o;
			UnityEngine.GameObject ret = obj.currentTarget;
			// The target GameObject is pushed through PushSealed, like the other GameObject values
			// in these bindings.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentTarget on a nil value");
		}
	}
}

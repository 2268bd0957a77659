/// <summary>
/// Static bridge that exposes VelbeRex.CYTERIA.App to Lua as the library "App". Every entry point
/// returns how many values it pushed onto the Lua stack: 0 for void calls, 1 for getters and for
/// functions with a result.
/// </summary>
public class VelbeRex_CYTERIA_AppWrap
{
	/// <summary>
	/// Registers each wrapper under the static library "App". Each RegFunction maps one Lua name to
	/// one wrapper below, and each RegVar pairs a getter with either a setter or null. Every
	/// registration must stay between BeginStaticLibs and EndStaticLibs, so any new entry belongs
	/// inside that pair.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("App");
		L.RegFunction("SetServerTime", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.SetServerTime));
		L.RegFunction("GetServerTime", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.GetServerTime));
		L.RegFunction("GetTodayTime", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.GetTodayTime));
		L.RegFunction("GetMondayTime", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.GetMondayTime));
		L.RegFunction("LoadGameConfig", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.LoadGameConfig));
		L.RegFunction("LoadGameSheets", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.LoadGameSheets));
		L.RegFunction("InitServerList", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.InitServerList));
		L.RegFunction("EnterServer", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.EnterServer));
		L.RegFunction("StartUp", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.StartUp));
		L.RegFunction("CaptureScreenshot", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.CaptureScreenshot));
		L.RegFunction("AddLocalNotification", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.AddLocalNotification));
		// managersInited, isPaused, _PersistentDataPath and GlobalTable are the only variables
		// registered with a setter, so Lua can assign to them. Every other RegVar passes null as
		// the setter, which leaves that value readable from Lua but gives it no assignment path
		// through this library.
		L.RegVar("managersInited", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_managersInited), new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.set_managersInited));
		L.RegVar("isPaused", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_isPaused), new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.set_isPaused));
		L.RegVar("_PersistentDataPath", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get__PersistentDataPath), new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.set__PersistentDataPath));
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_Instance), null);
		L.RegVar("deviceUniqueIdentifier", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_deviceUniqueIdentifier), null);
		L.RegVar("ServersData", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_ServersData), null);
		L.RegVar("ServersList", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_ServersList), null);
		L.RegVar("MyServersList", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_MyServersList), null);
		L.RegVar("GameConfig", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_GameConfig), null);
		L.RegVar("GameSheets", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_GameSheets), null);
		L.RegVar("GlobalTable", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_GlobalTable), new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.set_GlobalTable));
		L.RegVar("PersistentDataPath", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_PersistentDataPath), null);
		L.RegVar("ServerConfig", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_ServerConfig), null);
		L.RegVar("Database", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AppWrap.get_Database), null);
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetServerTime(System.IntPtr L)
	{
		int result;
		try
		{
			// Exactly one argument is accepted. A call with zero or two arguments raises a Lua
			// error before the time is read.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The time is read as a 64-bit integer, while the three time getters below push
			// doubles. A double holds integers exactly only up to 2^53, so very large values read
			// back through Lua can lose precision.
			long time = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			VelbeRex.CYTERIA.App.SetServerTime(time);
			result = 0;
		}
		catch (System.Exception e)
		{
			// Any exception, whether thrown by an argument check or by App itself, is turned into
			// a Lua error by toluaL_exception. Its return value becomes this wrapper's result, and
			// every wrapper in both classes ends with the same catch.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetServerTime(System.IntPtr L)
	{
		int result;
		try
		{
			// The call must have no arguments. Passing even an ignored value raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			double d = VelbeRex.CYTERIA.App.GetServerTime();
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetTodayTime(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			// This getter follows the same pattern as GetServerTime: no arguments allowed, and one
			// Lua number pushed.
			double d = VelbeRex.CYTERIA.App.GetTodayTime();
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetMondayTime(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			double d = VelbeRex.CYTERIA.App.GetMondayTime();
			LuaInterface.LuaDLL.lua_pushnumber(L, d);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadGameConfig(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The argument must be a TordeZo.Data userdata. A plain Lua table fails the type
			// check and raises a Lua error.
			TordeZo.Data data = (TordeZo.Data)LuaInterface.ToLua.CheckObject<TordeZo.Data>(L, 1);
			VelbeRex.CYTERIA.App.LoadGameConfig(data);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadGameSheets(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The type rule is the same as in LoadGameConfig: exactly one argument, and it must be
			// a TordeZo.Data object.
			TordeZo.Data data = (TordeZo.Data)LuaInterface.ToLua.CheckObject<TordeZo.Data>(L, 1);
			VelbeRex.CYTERIA.App.LoadGameSheets(data);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitServerList(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both lists are checked against the exact type List<TordeZo.IData>. Their order is
			// kept when passed on, so the first Lua argument becomes the first parameter.
			System.Collections.Generic.List<TordeZo.IData> list = (System.Collections.Generic.List<TordeZo.IData>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<TordeZo.IData>));
			System.Collections.Generic.List<TordeZo.IData> list2 = (System.Collections.Generic.List<TordeZo.IData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<TordeZo.IData>));
			VelbeRex.CYTERIA.App.InitServerList(list, list2);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EnterServer(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The server id must pass CheckString. If it does not, the call fails before
			// App.EnterServer is reached.
			string serverId = LuaInterface.ToLua.CheckString(L, 1);
			bool b = VelbeRex.CYTERIA.App.EnterServer(serverId);
			// The bool from App.EnterServer is pushed as-is, so Lua always receives true or false
			// for a call that gets this far.
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartUp(System.IntPtr L)
	{
		int result;
		try
		{
			// StartUp is an instance method, so Lua must pass the App object itself, for example
			// App.StartUp(App.Instance) using the Instance getter below. Any argument of another
			// type fails CheckObject.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.App app = (VelbeRex.CYTERIA.App)LuaInterface.ToLua.CheckObject<VelbeRex.CYTERIA.App>(L, 1);
			app.StartUp();
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CaptureScreenshot(System.IntPtr L)
	{
		int result;
		try
		{
			// The overload is chosen from the stack size. With 2 arguments, CaptureScreenshot is
			// called with a null callback. With 3, the third argument is added as a System.Action.
			// Any other count, such as 1 or 4, raises the "invalid arguments" error.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				string filename = LuaInterface.ToLua.CheckString(L, 1);
				// Slot 2 must convert to a UnityEngine.Rect through StackTraits. A value that does
				// not convert fails the check and becomes a Lua error.
				UnityEngine.Rect screenArea = LuaInterface.StackTraits<UnityEngine.Rect>.Check(L, 2);
				VelbeRex.CYTERIA.App.CaptureScreenshot(filename, screenArea, null);
				result = 0;
			}
			else
			{
				if (num != 3)
				{
					result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.App.CaptureScreenshot");
				}
				else
				{
					string filename2 = LuaInterface.ToLua.CheckString(L, 1);
					UnityEngine.Rect screenArea2 = LuaInterface.StackTraits<UnityEngine.Rect>.Check(L, 2);
					// The third argument must be something CheckDelegate can turn into a
					// System.Action, such as a Lua function. That delegate is what
					// CaptureScreenshot receives as its callback.
					System.Action callback = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
					VelbeRex.CYTERIA.App.CaptureScreenshot(filename2, screenArea2, callback);
					result = 0;
				}
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddLocalNotification(System.IntPtr L)
	{
		int result;
		try
		{
			// All six arguments are required, in this order: id, title, message, soundFile,
			// badgeNumber, action. Five or seven arguments raise a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			// The Lua number is cast to int, which truncates toward zero: 3.9 gives id 3 and -2.7
			// gives -2. badgeNumber in slot 5 is converted the same way.
			int id = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string title = LuaInterface.ToLua.CheckString(L, 2);
			string message = LuaInterface.ToLua.CheckString(L, 3);
			string soundFile = LuaInterface.ToLua.CheckString(L, 4);
			int badgeNumber = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			string action = LuaInterface.ToLua.CheckString(L, 6);
			VelbeRex.CYTERIA.App.AddLocalNotification(id, title, message, soundFile, badgeNumber, action);
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_managersInited(System.IntPtr L)
	{
		int result;
		try
		{
			// Getters read no arguments and never check the count. Each read pushes the current
			// static value, so Lua sees changes made from either side.
			LuaInterface.LuaDLL.lua_pushboolean(L, VelbeRex.CYTERIA.App.managersInited);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isPaused(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushboolean(L, VelbeRex.CYTERIA.App.isPaused);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get__PersistentDataPath(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.App._PersistentDataPath);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Instance(System.IntPtr L)
	{
		int result;
		try
		{
			// The App object pushed here is the one StartUp expects as its single argument.
			LuaInterface.ToLua.PushObject(L, VelbeRex.CYTERIA.App.Instance);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_deviceUniqueIdentifier(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.App.deviceUniqueIdentifier);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ServersData(System.IntPtr L)
	{
		int result;
		try
		{
			// ServersData, ServersList and MyServersList are pushed with PushSealed under their
			// exact generic collection types. Instance, GameConfig, GameSheets, ServerConfig and
			// Database go through PushObject instead.
			LuaInterface.ToLua.PushSealed<System.Collections.Generic.Dictionary<string, TordeZo.Data>>(L, VelbeRex.CYTERIA.App.ServersData);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ServersList(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<string>>(L, VelbeRex.CYTERIA.App.ServersList);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MyServersList(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<string>>(L, VelbeRex.CYTERIA.App.MyServersList);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GameConfig(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushObject(L, VelbeRex.CYTERIA.App.GameConfig);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GameSheets(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushObject(L, VelbeRex.CYTERIA.App.GameSheets);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GlobalTable(System.IntPtr L)
	{
		int result;
		try
		{
			// GlobalTable is pushed as a string, and set_GlobalTable below accepts only a string
			// value.
			LuaInterface.LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.App.GlobalTable);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PersistentDataPath(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.App.PersistentDataPath);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ServerConfig(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushObject(L, VelbeRex.CYTERIA.App.ServerConfig);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Database(System.IntPtr L)
	{
		int result;
		try
		{
			LuaInterface.ToLua.PushObject(L, VelbeRex.CYTERIA.App.Database);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_managersInited(System.IntPtr L)
	{
		int result;
		try
		{
			// Setters take the assigned value from slot 2 and do not read slot 1. A value that
			// fails luaL_checkboolean raises a Lua error, and in that case managersInited is not
			// changed.
			bool managersInited = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			VelbeRex.CYTERIA.App.managersInited = managersInited;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isPaused(System.IntPtr L)
	{
		int result;
		try
		{
			// Same rule as set_managersInited: only the value in slot 2 is read, and it must pass
			// the boolean check before isPaused is written.
			bool isPaused = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			VelbeRex.CYTERIA.App.isPaused = isPaused;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set__PersistentDataPath(System.IntPtr L)
	{
		int result;
		try
		{
			// The assigned path must pass CheckString. A value that fails leaves
			// _PersistentDataPath unchanged and raises a Lua error.
			string _PersistentDataPath = LuaInterface.ToLua.CheckString(L, 2);
			VelbeRex.CYTERIA.App._PersistentDataPath = _PersistentDataPath;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_GlobalTable(System.IntPtr L)
	{
		int result;
		try
		{
			// GlobalTable can only be assigned a value that passes CheckString. That matches the
			// string pushed by get_GlobalTable.
			string globalTable = LuaInterface.ToLua.CheckString(L, 2);
			VelbeRex.CYTERIA.App.GlobalTable = globalTable;
			result = 0;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}

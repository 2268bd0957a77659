/// <summary>
/// Exposes TooltipManager to Lua through the ToLua binding layer. Register declares the class under
/// its Manager base type and maps Lua-visible names to static callbacks. Each callback reads its
/// arguments from the Lua stack by position, with the instance in slot 1, checks their types, calls
/// the matching C# method and returns how many values it pushed back. Register must run on a
/// LuaState before scripts can use the class, and any C# exception raised inside a callback is
/// caught and turned into a Lua error.
/// </summary>
public class VelbeRex_CYTERIA_TooltipManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Naming the Manager base type registers the class as derived from it, so Lua sees the
		// class in that hierarchy.
		L.BeginClass(typeof(global::VelbeRex.CYTERIA.TooltipManager), typeof(global::TordeZo.Manager<global::VelbeRex.CYTERIA.TooltipManager>));
		// The Lua name "Register" is served by the _Register callback.
		L.RegFunction("Register", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_TooltipManagerWrap._Register));
		L.RegFunction("Remove", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_TooltipManagerWrap.Remove));
		L.RegFunction("Close", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_TooltipManagerWrap.Close));
		// Lua scripts construct instances through "New".
		L.RegFunction("New", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_TooltipManagerWrap._CreateVelbeRex_CYTERIA_TooltipManager));
		// The __tostring metamethod lets Lua's tostring print the wrapped object.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	
	/// <summary>
	/// This attribute marks the method as a callback that native Lua code invokes, which
	/// ahead-of-time compiled platforms need.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateVelbeRex_CYTERIA_TooltipManager(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// Only parameterless construction is bound, so TooltipManager.New() succeeds while
			// New(x) raises a Lua error.
			if (count == 0)
			{
				global::VelbeRex.CYTERIA.TooltipManager obj = new global::VelbeRex.CYTERIA.TooltipManager();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, was pushed.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.TooltipManager.New");
			}
		}
		catch(System.Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error instead of letting it
			// escape the callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _Register(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			
			// The overload is chosen by stack size, which counts the instance too. For example,
			// mgr:Register(h, "text") puts three values on the stack and reaches the two-argument
			// Register.
			if (count == 3)
			{
				global::VelbeRex.CYTERIA.TooltipManager obj = (global::VelbeRex.CYTERIA.TooltipManager)LuaInterface.ToLua.CheckObject<global::VelbeRex.CYTERIA.TooltipManager>(L, 1);
				UnityEngine.EventSystems.IPointerDownHandler arg0 = (UnityEngine.EventSystems.IPointerDownHandler)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.IPointerDownHandler>(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.Register(arg0, arg1);
				// Returning 0 means no results are pushed back to Lua.
				return 0;
			}
			else if (count == 4)
			{
				global::VelbeRex.CYTERIA.TooltipManager obj = (global::VelbeRex.CYTERIA.TooltipManager)LuaInterface.ToLua.CheckObject<global::VelbeRex.CYTERIA.TooltipManager>(L, 1);
				UnityEngine.EventSystems.IPointerDownHandler arg0 = (UnityEngine.EventSystems.IPointerDownHandler)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.IPointerDownHandler>(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				string arg2 = LuaInterface.ToLua.CheckString(L, 4);
				obj.Register(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				global::VelbeRex.CYTERIA.TooltipManager obj = (global::VelbeRex.CYTERIA.TooltipManager)LuaInterface.ToLua.CheckObject<global::VelbeRex.CYTERIA.TooltipManager>(L, 1);
				UnityEngine.EventSystems.IPointerDownHandler arg0 = (UnityEngine.EventSystems.IPointerDownHandler)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.IPointerDownHandler>(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				string arg2 = LuaInterface.ToLua.CheckString(L, 4);
				// The Lua number is narrowed to float, so precision beyond float is lost.
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.Register(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				global::VelbeRex.CYTERIA.TooltipManager obj = (global::VelbeRex.CYTERIA.TooltipManager)LuaInterface.ToLua.CheckObject<global::VelbeRex.CYTERIA.TooltipManager>(L, 1);
				UnityEngine.EventSystems.IPointerDownHandler arg0 = (UnityEngine.EventSystems.IPointerDownHandler)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.IPointerDownHandler>(L, 2);
				string arg1 = LuaInterface.ToLua.CheckString(L, 3);
				string arg2 = LuaInterface.ToLua.CheckString(L, 4);
				float arg3 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				string arg4 = LuaInterface.ToLua.CheckString(L, 6);
				obj.Register(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Any count outside 3 to 6 matches no overload and raises a Lua error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.TooltipManager.Register");
			}
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Remove(System.IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the instance and the handler to remove.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			global::VelbeRex.CYTERIA.TooltipManager obj = (global::VelbeRex.CYTERIA.TooltipManager)LuaInterface.ToLua.CheckObject<global::VelbeRex.CYTERIA.TooltipManager>(L, 1);
			UnityEngine.EventSystems.IPointerDownHandler arg0 = (UnityEngine.EventSystems.IPointerDownHandler)LuaInterface.ToLua.CheckObject<UnityEngine.EventSystems.IPointerDownHandler>(L, 2);
			obj.Remove(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L)
	{
		try
		{
			// Close takes no arguments beyond the instance itself.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			global::VelbeRex.CYTERIA.TooltipManager obj = (global::VelbeRex.CYTERIA.TooltipManager)LuaInterface.ToLua.CheckObject<global::VelbeRex.CYTERIA.TooltipManager>(L, 1);
			obj.Close();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}

/// <summary>
/// Registers VelbeRex.CYTERIA.GameUtils under the Lua global table GameUtils; every callback reads its
/// arguments from the Lua stack and returns how many results it pushed.
/// </summary>
public class VelbeRex_CYTERIA_GameUtilsWrap
{
	/// <summary>
	/// The constructor is empty and never used by registration, since Register and every callback
	/// are static.
	/// </summary>
	public VelbeRex_CYTERIA_GameUtilsWrap()
	{
	}

	/// <summary>
	/// Creates or opens the Lua table GameUtils, binds each name to the static callback below, then
	/// closes the table. Every RegFunction must sit between BeginStaticLibs and EndStaticLibs, or
	/// it lands outside the table. Lua names match the C# method names, so GameUtils.FormatDate(t)
	/// in Lua reaches FormatDate here.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("GameUtils");
		L.RegFunction("SetPositionTo", SetPositionTo);
		L.RegFunction("GetHitGameObject2D", GetHitGameObject2D);
		L.RegFunction("GetHitGameObject", GetHitGameObject);
		L.RegFunction("AvoidRepetition", AvoidRepetition);
		L.RegFunction("FormatDateAs", FormatDateAs);
		L.RegFunction("FormatDate", FormatDate);
		L.RegFunction("FormatTime", FormatTime);
		L.RegFunction("FormatTimeCounter", FormatTimeCounter);
		L.RegFunction("FormatDateTime", FormatDateTime);
		L.RegFunction("FormatFilesize", FormatFilesize);
		L.RegFunction("FormatNumber", FormatNumber);
		L.RegFunction("ScientificNotation", ScientificNotation);
		L.RegFunction("RewardsToDataList", RewardsToDataList);
		L.RegFunction("AsUnityAction", AsUnityAction);
		L.RegFunction("Base64Encode", Base64Encode);
		L.RegFunction("Md5Encode", Md5Encode);
		L.RegFunction("MakeSign", MakeSign);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets the static method be handed to native Lua as a LuaCSFunction pointer
	/// under ahead-of-time compilation. Every callback below carries it for the same reason.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetPositionTo(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments are required, and any other count raises a Lua error. Stack
			// positions start at 1, so arg0 is the first Lua argument.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error unless the value at position 1 is a RectTransform.
			// The cast then only narrows the returned object.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.RectTransform));
			UnityEngine.RectTransform arg1 = (UnityEngine.RectTransform)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			VelbeRex.CYTERIA.GameUtils.SetPositionTo(arg0, arg1);
			// Returning 0 tells Lua that no results were pushed, so the Lua call yields nothing.
			return 0;
		}
		catch (System.Exception e)
		{
			// tolua raises the caught C# exception as a Lua error, so the exception does not
			// unwind through the native Lua frames. Its return value is what this callback gives
			// back to Lua.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetHitGameObject2D(System.IntPtr L)
	{
		try
		{
			// No arguments are allowed, and any extra argument raises a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UnityEngine.GameObject o = VelbeRex.CYTERIA.GameUtils.GetHitGameObject2D();
			// Pushes the resulting GameObject onto the stack, and the 1 below reports that single
			// result.
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetHitGameObject(System.IntPtr L)
	{
		try
		{
			// The overload is picked only by how many arguments are on the stack, not by their
			// types. For example, GetHitGameObject(cam) has count 1, so it takes the Camera
			// branch, and a non-Camera argument then fails in CheckObject.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				UnityEngine.GameObject o = VelbeRex.CYTERIA.GameUtils.GetHitGameObject();
				LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, o);
				return 1;
			}
			else if (count == 1)
			{
				UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
				UnityEngine.GameObject o = VelbeRex.CYTERIA.GameUtils.GetHitGameObject(arg0);
				LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, o);
				return 1;
			}
			else
			{
				// Any other count, for example 2, raises a Lua error carrying this message instead
				// of calling either overload.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.GameUtils.GetHitGameObject");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AvoidRepetition(System.IntPtr L)
	{
		try
		{
			// One argument selects the single-parameter overload, and two add a number. The number
			// is read as a double and narrowed to float.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UnityEngine.UI.Selectable arg0 = (UnityEngine.UI.Selectable)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Selectable>(L, 1);
				VelbeRex.CYTERIA.GameUtils.AvoidRepetition(arg0);
				return 0;
			}
			else if (count == 2)
			{
				UnityEngine.UI.Selectable arg0 = (UnityEngine.UI.Selectable)LuaInterface.ToLua.CheckObject<UnityEngine.UI.Selectable>(L, 1);
				// The Lua number arrives as a double, and the float cast rounds it. For example,
				// 0.1 becomes the nearest float, about 0.100000001.
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				VelbeRex.CYTERIA.GameUtils.AvoidRepetition(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.GameUtils.AvoidRepetition");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FormatDateAs(System.IntPtr L)
	{
		try
		{
			// From one to three arguments are accepted in a fixed order: a string, then a 64-bit
			// integer, then a boolean. Each count calls the overload with that many parameters.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.String o = VelbeRex.CYTERIA.GameUtils.FormatDateAs(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// tolua_checkint64 reads position 2 as a 64-bit integer and raises a Lua error if
				// it cannot.
				System.Int64 arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
				System.String o = VelbeRex.CYTERIA.GameUtils.FormatDateAs(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.Int64 arg1 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
				// luaL_checkboolean requires an actual boolean at position 3 and raises a Lua
				// error otherwise.
				System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				System.String o = VelbeRex.CYTERIA.GameUtils.FormatDateAs(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.GameUtils.FormatDateAs");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FormatDate(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and it is read as a 64-bit integer.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int64 arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			System.String o = VelbeRex.CYTERIA.GameUtils.FormatDate(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FormatTime(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and it is read as a 64-bit integer.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int64 arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			System.String o = VelbeRex.CYTERIA.GameUtils.FormatTime(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FormatTimeCounter(System.IntPtr L)
	{
		try
		{
			// One to five arguments are accepted, each count adding one parameter. The positions
			// are int64, int, int, string, int, so a five-argument call fills all five in that
			// order.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				System.Int64 arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
				System.String o = VelbeRex.CYTERIA.GameUtils.FormatTimeCounter(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 2)
			{
				System.Int64 arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
				// Casting the double to Int32 drops the fraction toward zero. For example, 2.9
				// becomes 2 and -2.9 becomes -2.
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.String o = VelbeRex.CYTERIA.GameUtils.FormatTimeCounter(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.Int64 arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.String o = VelbeRex.CYTERIA.GameUtils.FormatTimeCounter(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 4)
			{
				System.Int64 arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				// Position 4 must be a string. Under the count-based dispatch, a number there
				// still goes through CheckString.
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
				System.String o = VelbeRex.CYTERIA.GameUtils.FormatTimeCounter(arg0, arg1, arg2, arg3);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 5)
			{
				System.Int64 arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
				System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				System.String arg3 = LuaInterface.ToLua.CheckString(L, 4);
				// The fifth argument goes through the same double-to-Int32 truncation as positions
				// 2 and 3.
				System.Int32 arg4 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				System.String o = VelbeRex.CYTERIA.GameUtils.FormatTimeCounter(arg0, arg1, arg2, arg3, arg4);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
			{
				// Zero arguments or more than five land here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.GameUtils.FormatTimeCounter");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FormatDateTime(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and it is read as a 64-bit integer.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int64 arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			System.String o = VelbeRex.CYTERIA.GameUtils.FormatDateTime(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FormatFilesize(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and it is read as a 64-bit integer.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Int64 arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 1);
			System.String o = VelbeRex.CYTERIA.GameUtils.FormatFilesize(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FormatNumber(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Unlike ScientificNotation below, the value is narrowed to float before the call.
			// Large integers can therefore lose their low digits: 16777217 becomes 16777216.
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.String o = VelbeRex.CYTERIA.GameUtils.FormatNumber(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ScientificNotation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The double is passed through unchanged, so no precision is lost on the way in.
			System.Double arg0 = LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			System.String o = VelbeRex.CYTERIA.GameUtils.ScientificNotation(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RewardsToDataList(System.IntPtr L)
	{
		try
		{
			// The argument count alone decides between the two-argument and three-argument
			// overloads.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two arguments use the overload without a Data; three pass a TordeZo.Data as the
			// last argument.
			if (count == 2)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				// Position 2 must hold a List<TordeZo.IData> object, or CheckObject raises a Lua
				// error.
				System.Collections.Generic.List<TordeZo.IData> arg1 = (System.Collections.Generic.List<TordeZo.IData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<TordeZo.IData>));
				System.Collections.Generic.List<TordeZo.IData> o = VelbeRex.CYTERIA.GameUtils.RewardsToDataList(arg0, arg1);
				// The list returned by GameUtils is pushed back to Lua as one result.
				LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<TordeZo.IData>>(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
				System.Collections.Generic.List<TordeZo.IData> arg1 = (System.Collections.Generic.List<TordeZo.IData>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<TordeZo.IData>));
				// The generic CheckObject form requires a TordeZo.Data at position 3.
				TordeZo.Data arg2 = (TordeZo.Data)LuaInterface.ToLua.CheckObject<TordeZo.Data>(L, 3);
				System.Collections.Generic.List<TordeZo.IData> o = VelbeRex.CYTERIA.GameUtils.RewardsToDataList(arg0, arg1, arg2);
				LuaInterface.ToLua.PushSealed<System.Collections.Generic.List<TordeZo.IData>>(L, o);
				return 1;
			}
			else
			{
				// Any count other than 2 or 3 raises this error.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.GameUtils.RewardsToDataList");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AsUnityAction(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// ToVarObject converts whatever Lua value is at position 1 into an object without a
			// type check. Checking what it holds is left to GameUtils.AsUnityAction.
			System.Object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			UnityEngine.Events.UnityAction o = VelbeRex.CYTERIA.GameUtils.AsUnityAction(arg0);
			// Pushes the returned UnityAction delegate to Lua through the general Push overload.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Base64Encode(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and it must be a string.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.String o = VelbeRex.CYTERIA.GameUtils.Base64Encode(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Md5Encode(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and it must be a string.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The string result from GameUtils is pushed back to Lua unchanged.
			System.String o = VelbeRex.CYTERIA.GameUtils.Md5Encode(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int MakeSign(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and it must be a string.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The string result from GameUtils is pushed back as the single return value.
			System.String o = VelbeRex.CYTERIA.GameUtils.MakeSign(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}

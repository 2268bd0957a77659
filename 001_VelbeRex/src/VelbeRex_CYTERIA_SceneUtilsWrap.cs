/*
 * Lets Lua scripts call the static scene helpers on VelbeRex.CYTERIA.SceneUtils through ToLua.
 * Register must run on a LuaState before any script uses these names. It opens a class table with
 * object as its base, binds each Lua name to a static callback, and closes the table with
 * EndClass. Each callback checks the argument count and types on the Lua stack, calls the C#
 * method, pushes any result and returns how many values it pushed. A thrown C# exception is turned
 * into a Lua error by toluaL_exception.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_SceneUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.SceneUtils), typeof(object), null);
		L.RegFunction("GetScene", GetScene);
		L.RegFunction("SetSceneState", SetSceneState);
		L.RegFunction("LoadSceneAsync", LoadSceneAsync);
		L.RegFunction("LoadScene", LoadScene);
		L.RegFunction("GetStageGameObject", GetStageGameObject);
		L.RegFunction("UnloadAllScenes", UnloadAllScenes);
		// New maps to the constructor callback below, which accepts only a call with no arguments.
		L.RegFunction("New", _CreateVelbeRex_CYTERIA_SceneUtils);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScene(IntPtr L)
	{
		try
		{
			// The methods are static, so the stack holds only the real arguments, here just the
			// scene name.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			UnityEngine.SceneManagement.Scene o = VelbeRex.CYTERIA.SceneUtils.GetScene(arg0);
			// Scene is a value type, so it goes through StackTraits rather than PushObject;
			// SetSceneState reads it back from Lua the same way.
			StackTraits<UnityEngine.SceneManagement.Scene>.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSceneState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.SceneManagement.Scene arg0 = StackTraits<UnityEngine.SceneManagement.Scene>.Check(L, 1);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
			VelbeRex.CYTERIA.SceneUtils.SetSceneState(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSceneAsync(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The scene mode is read via CheckObject and cast, so a Lua value that is not a
			// LoadSceneMode raises a Lua error before any load starts.
			UnityEngine.SceneManagement.LoadSceneMode arg1 = (UnityEngine.SceneManagement.LoadSceneMode)ToLua.CheckObject<UnityEngine.SceneManagement.LoadSceneMode>(L, 2);
			UnityEngine.AsyncOperation o = VelbeRex.CYTERIA.SceneUtils.LoadSceneAsync(arg0, arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			VelbeRex.CYTERIA.SceneUtils.LoadScene(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStageGameObject(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UnityEngine.GameObject o = VelbeRex.CYTERIA.SceneUtils.GetStageGameObject();
			// GameObject is a sealed type, so PushSealed can push it under its declared type.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAllScenes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			VelbeRex.CYTERIA.SceneUtils.UnloadAllScenes();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVelbeRex_CYTERIA_SceneUtils(IntPtr L)
	{
		try
		{
			// Any value on the stack makes the count non-zero, and the call fails with the message
			// below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				VelbeRex.CYTERIA.SceneUtils o = new VelbeRex.CYTERIA.SceneUtils();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.SceneUtils.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

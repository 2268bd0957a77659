/*
 * Exposes TordeZo.GameObjectPoolItem to Lua as a class derived from TordeZo.Poolable. The binding
 * provides a Reset method, a New constructor with two overloads, string conversion, and key and
 * gameObject fields that can only be read. New picks its overload by argument count, and the field
 * getters read the item from stack slot 1.
 */
using System;
using LuaInterface;

public class TordeZo_GameObjectPoolItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.GameObjectPoolItem), typeof(TordeZo.Poolable), null);
		L.RegFunction("Reset", Reset);
		L.RegFunction("New", _CreateTordeZo_GameObjectPoolItem);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Passing null as the setter leaves key and gameObject with no assignment path from Lua,
		// so they can only be read.
		L.RegVar("key", get_key, null);
		L.RegVar("gameObject", get_gameObject, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.GameObjectPoolItem obj = (TordeZo.GameObjectPoolItem)ToLua.CheckObject<TordeZo.GameObjectPoolItem>(L, 1);
			obj.Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_GameObjectPoolItem(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by stack size alone. Two values build the item from a key and
			// a GameObject, three also add a ViewMediator, and any other count raises a Lua error.
			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				TordeZo.GameObjectPoolItem o = new TordeZo.GameObjectPoolItem(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				TordeZo.ViewMediator arg2 = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 3);
				TordeZo.GameObjectPoolItem o = new TordeZo.GameObjectPoolItem(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.GameObjectPoolItem.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_key(IntPtr L)
	{
		// o is declared before the try so the catch can hand the possibly null instance, together
		// with a nil-index message, to toluaL_exception.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.GameObjectPoolItem obj = (TordeZo.GameObjectPoolItem)o;
			string ret = obj.key;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index key on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.GameObjectPoolItem obj = (TordeZo.GameObjectPoolItem)o;
			UnityEngine.GameObject ret = obj.gameObject;
			// GameObject is sealed, so its static type is also its runtime type, which is what
			// PushSealed relies on when pushing it.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}
}

/*
 * Exposes the pooling operations of the TordeZo.GameObjectPool singleton component to Lua: setting
 * capacity, clearing, deleting by key, creating items and storing them back. Each callback takes
 * the pool at stack slot 1, so Lua calls these with method syntax. Overloaded methods are chosen
 * by the number of values on the stack, and omitted trailing arguments are passed as null. Create
 * pushes GameObjectPoolItem objects, and Store takes the same type back.
 */
using System;
using LuaInterface;

public class TordeZo_GameObjectPoolWrap
{
	public static void Register(LuaState L)
	{
		// The base is the generic SingletonMono over this pool, so Lua sees the pool as derived
		// from that type. No New is registered, so Lua cannot construct a pool through this
		// binding.
		L.BeginClass(typeof(TordeZo.GameObjectPool), typeof(TordeZo.SingletonMono<TordeZo.GameObjectPool>), null);
		L.RegFunction("SetCapacity", SetCapacity);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Delete", Delete);
		L.RegFunction("Create", Create);
		L.RegFunction("Store", Store);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCapacity(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.GameObjectPool obj = (TordeZo.GameObjectPool)ToLua.CheckObject<TordeZo.GameObjectPool>(L, 1);
			// The capacity arrives as a Lua number and the cast truncates it toward zero, so 10.8
			// becomes 10.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCapacity(arg0);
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
			int count = LuaDLL.lua_gettop(L);

			// One value calls the parameterless Clear; two values pass a string collection to the
			// Clear overload that takes one.
			if (count == 1)
			{
				TordeZo.GameObjectPool obj = (TordeZo.GameObjectPool)ToLua.CheckObject<TordeZo.GameObjectPool>(L, 1);
				obj.Clear();
				return 0;
			}
			else if (count == 2)
			{
				TordeZo.GameObjectPool obj = (TordeZo.GameObjectPool)ToLua.CheckObject<TordeZo.GameObjectPool>(L, 1);
				// The second argument is checked against ICollection<string> as an object; it is
				// not converted from a Lua table.
				System.Collections.Generic.ICollection<string> arg0 = (System.Collections.Generic.ICollection<string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.ICollection<string>));
				obj.Clear(arg0);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.GameObjectPool.Clear");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Delete(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.GameObjectPool obj = (TordeZo.GameObjectPool)ToLua.CheckObject<TordeZo.GameObjectPool>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.Delete(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Arity maps to defaults: with 2 values both the GameObject and the ViewMediator are
			// null, with 3 only the ViewMediator is null, and with 4 all three are supplied. Any
			// other count raises a Lua error.
			if (count == 2)
			{
				TordeZo.GameObjectPool obj = (TordeZo.GameObjectPool)ToLua.CheckObject<TordeZo.GameObjectPool>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				TordeZo.GameObjectPoolItem o = obj.Create(arg0, null, null);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				TordeZo.GameObjectPool obj = (TordeZo.GameObjectPool)ToLua.CheckObject<TordeZo.GameObjectPool>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
				TordeZo.GameObjectPoolItem o = obj.Create(arg0, arg1, null);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 4)
			{
				TordeZo.GameObjectPool obj = (TordeZo.GameObjectPool)ToLua.CheckObject<TordeZo.GameObjectPool>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 3);
				TordeZo.ViewMediator arg2 = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 4);
				TordeZo.GameObjectPoolItem o = obj.Create(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: TordeZo.GameObjectPool.Create");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Store(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.GameObjectPool obj = (TordeZo.GameObjectPool)ToLua.CheckObject<TordeZo.GameObjectPool>(L, 1);
			// Store requires a GameObjectPoolItem object at slot 2, such as one returned by
			// Create.
			TordeZo.GameObjectPoolItem arg0 = (TordeZo.GameObjectPoolItem)ToLua.CheckObject<TordeZo.GameObjectPoolItem>(L, 2);
			obj.Store(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

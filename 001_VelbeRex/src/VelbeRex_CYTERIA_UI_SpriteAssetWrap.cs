/*
 * Exposes the sprite asset type to Lua through the ToLua binding. Register builds a class table
 * with the ScriptableObject type as its base, then binds two sprite lookups, a constructor under
 * "New", string conversion and four fields. Each callback reads its inputs from the Lua stack,
 * with the asset at index 1, calls the C# member and returns how many values it pushed back.
 * Exceptions thrown in C# are caught and raised as Lua errors instead of leaving the callback.
 * Register must run on a LuaState before scripts can use these names.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_SpriteAssetWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.SpriteAsset), typeof(UnityEngine.ScriptableObject), null);
		L.RegFunction("GetSprite", GetSprite);
		L.RegFunction("GetSpriteById", GetSpriteById);
		L.RegFunction("New", _CreateVelbeRex_CYTERIA_UI_SpriteAsset);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("texSource", get_texSource, set_texSource);
		L.RegVar("listSpriteInfo", get_listSpriteInfo, set_listSpriteInfo);
		// Passing null as the setter leaves indexMap and Count read-only from Lua, unlike
		// texSource and listSpriteInfo above.
		L.RegVar("indexMap", get_indexMap, null);
		L.RegVar("Count", get_Count, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSprite(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required, the asset and the lookup number. Any other
			// count raises a Lua error before the asset is touched.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.SpriteAsset obj = (VelbeRex.CYTERIA.UI.SpriteAsset)ToLua.CheckObject<VelbeRex.CYTERIA.UI.SpriteAsset>(L, 1);
			// Lua numbers arrive as doubles, and the cast drops the fraction toward zero, so 3.7
			// looks up 3 and -0.5 looks up 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Sprite o = obj.GetSprite(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSpriteById(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.SpriteAsset obj = (VelbeRex.CYTERIA.UI.SpriteAsset)ToLua.CheckObject<VelbeRex.CYTERIA.UI.SpriteAsset>(L, 1);
			// The id must be a string at index 2. It is handed to GetSpriteById unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.Sprite o = obj.GetSpriteById(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVelbeRex_CYTERIA_UI_SpriteAsset(IntPtr L)
	{
		try
		{
			// The count covers every value on the stack. Only an empty stack reaches the
			// parameterless constructor, so New(x) raises the invalid-arguments error below.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				VelbeRex.CYTERIA.UI.SpriteAsset o = new VelbeRex.CYTERIA.UI.SpriteAsset();
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.UI.SpriteAsset.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_texSource(IntPtr L)
	{
		object o = null;

		try
		{
			// Getters fetch the receiver with ToObject, which does no type check. A wrong type
			// fails at the cast and a nil receiver fails on the field read, and both land in the
			// catch.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.SpriteAsset obj = (VelbeRex.CYTERIA.UI.SpriteAsset)o;
			UnityEngine.Texture ret = obj.texSource;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The receiver and message are passed on so that a nil receiver can be reported with
			// this "attempt to index" text instead of a bare null error.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index texSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_texSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.SpriteAsset obj = (VelbeRex.CYTERIA.UI.SpriteAsset)o;
			// The new value is read from index 2. CheckObject rejects anything that is not a
			// Texture before the field is written.
			UnityEngine.Texture arg0 = (UnityEngine.Texture)ToLua.CheckObject<UnityEngine.Texture>(L, 2);
			obj.texSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index texSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listSpriteInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.SpriteAsset obj = (VelbeRex.CYTERIA.UI.SpriteAsset)o;
			System.Collections.Generic.List<VelbeRex.CYTERIA.UI.SpriteInfo> ret = obj.listSpriteInfo;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index listSpriteInfo on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listSpriteInfo(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.SpriteAsset obj = (VelbeRex.CYTERIA.UI.SpriteAsset)o;
			// The generic list type is checked through the overload that takes an explicit Type.
			System.Collections.Generic.List<VelbeRex.CYTERIA.UI.SpriteInfo> arg0 = (System.Collections.Generic.List<VelbeRex.CYTERIA.UI.SpriteInfo>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<VelbeRex.CYTERIA.UI.SpriteInfo>));
			obj.listSpriteInfo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index listSpriteInfo on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_indexMap(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.SpriteAsset obj = (VelbeRex.CYTERIA.UI.SpriteAsset)o;
			System.Collections.Generic.Dictionary<string, int> ret = obj.indexMap;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index indexMap on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.SpriteAsset obj = (VelbeRex.CYTERIA.UI.SpriteAsset)o;
			int ret = obj.Count;
			// Count is pushed as a Lua integer rather than a float number.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}
}

/*
 * Exposes GuideMediator to Lua with TordeZo.ViewMediator as its parent class. Lua can build one
 * through New with two strings, then call ListNotifications, Start, HandleNotification,
 * SetVisible, ClosePrepare and OnDestroy, each checked for an exact argument count before
 * forwarding. Name, ViewComponentAsset, Layer and spotStartSize are static and read from the
 * class, while currentData and targetRt belong to an instance. Only spotStartSize and currentData
 * can be assigned from Lua.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_GuideMediatorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.GuideMediator), typeof(TordeZo.ViewMediator), null);
		L.RegFunction("ListNotifications", ListNotifications);
		L.RegFunction("Start", Start);
		L.RegFunction("HandleNotification", HandleNotification);
		L.RegFunction("SetVisible", SetVisible);
		L.RegFunction("ClosePrepare", ClosePrepare);
		L.RegFunction("OnDestroy", OnDestroy);
		// New is the Lua-side constructor. It is registered like any other function but is called
		// on the class without a self argument.
		L.RegFunction("New", _CreateVelbeRex_CYTERIA_UI_GuideMediator);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Name", get_Name, null);
		L.RegVar("ViewComponentAsset", get_ViewComponentAsset, null);
		L.RegVar("Layer", get_Layer, null);
		L.RegVar("spotStartSize", get_spotStartSize, set_spotStartSize);
		L.RegVar("currentData", get_currentData, set_currentData);
		L.RegVar("targetRt", get_targetRt, null);
		L.EndClass();
	}

	/// <summary>
	/// ListNotifications returns one result. The IList&lt;string&gt; is pushed through PushObject
	/// as a C# object, not copied into a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListNotifications(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.GuideMediator obj = (VelbeRex.CYTERIA.UI.GuideMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.GuideMediator>(L, 1);
			System.Collections.Generic.IList<string> o = obj.ListNotifications();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.GuideMediator obj = (VelbeRex.CYTERIA.UI.GuideMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.GuideMediator>(L, 1);
			obj.Start();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// HandleNotification takes exactly two slots, the mediator and a TordeZo.INotification, and
	/// rejects any other count or type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HandleNotification(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.GuideMediator obj = (VelbeRex.CYTERIA.UI.GuideMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.GuideMediator>(L, 1);
			TordeZo.INotification arg0 = (TordeZo.INotification)ToLua.CheckObject<TordeZo.INotification>(L, 2);
			obj.HandleNotification(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVisible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.GuideMediator obj = (VelbeRex.CYTERIA.UI.GuideMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.GuideMediator>(L, 1);
			// luaL_checkboolean reads slot 2 as the flag passed to SetVisible and raises a Lua
			// error if it cannot.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetVisible(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClosePrepare(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.GuideMediator obj = (VelbeRex.CYTERIA.UI.GuideMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.GuideMediator>(L, 1);
			obj.ClosePrepare();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.GuideMediator obj = (VelbeRex.CYTERIA.UI.GuideMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.GuideMediator>(L, 1);
			obj.OnDestroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The call GuideMediator.New(a, b) has no self, so lua_gettop is 2 for the only accepted form,
	/// and both slots must be strings. GuideMediator.New() or a call with three values falls
	/// through to the error branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVelbeRex_CYTERIA_UI_GuideMediator(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				VelbeRex.CYTERIA.UI.GuideMediator o = new VelbeRex.CYTERIA.UI.GuideMediator(arg0, arg1);
				// The new mediator is pushed back as the single result.
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.UI.GuideMediator.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Name, ViewComponentAsset and Layer are static and have no setters, so their getters ignore
	/// slot 1 and Lua can only read them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.UI.GuideMediator.Name);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewComponentAsset(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.UI.GuideMediator.ViewComponentAsset);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Layer(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.GuideMediator.Layer);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// spotStartSize is a static Vector2, so Lua gets a copy. Editing x on that copy changes
	/// nothing until a whole value is assigned back through set_spotStartSize, and that assignment
	/// then holds for every GuideMediator.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spotStartSize(IntPtr L)
	{
		try
		{
			StackTraits<UnityEngine.Vector2>.Push(L, VelbeRex.CYTERIA.UI.GuideMediator.spotStartSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spotStartSize(IntPtr L)
	{
		try
		{
			// Slot 2 carries the new size; slot 1 is not read because the field is static.
			UnityEngine.Vector2 arg0 = StackTraits<UnityEngine.Vector2>.Check(L, 2);
			VelbeRex.CYTERIA.UI.GuideMediator.spotStartSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// currentData is per instance, so slot 1 must hold the mediator. A nil or wrong target
	/// surfaces as a Lua error naming currentData.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.GuideMediator obj = (VelbeRex.CYTERIA.UI.GuideMediator)o;
			TordeZo.Data ret = obj.currentData;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentData on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_currentData(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.GuideMediator obj = (VelbeRex.CYTERIA.UI.GuideMediator)o;
			TordeZo.Data arg0 = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 2);
			obj.currentData = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentData on a nil value");
		}
	}

	/// <summary>
	/// targetRt has no setter, so Lua can read the RectTransform, pushed through PushSealed, but
	/// cannot replace it through this binding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetRt(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.GuideMediator obj = (VelbeRex.CYTERIA.UI.GuideMediator)o;
			UnityEngine.RectTransform ret = obj.targetRt;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index targetRt on a nil value");
		}
	}
}

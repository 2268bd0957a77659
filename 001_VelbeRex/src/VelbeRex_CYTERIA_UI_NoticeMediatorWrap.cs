/*
 * Exposes the notice mediator to Lua through ToLua. Register declares the class with its base type
 * and maps each Lua-visible name to one of the static callbacks below. Each callback reads its
 * arguments from the Lua stack, calls the matching member, and returns how many results it pushed.
 * Instance methods expect the mediator at stack index 1, as a Lua colon call supplies it, while
 * CloseByUser and Show are called on the type itself with no self. Every field bound here is
 * static, so getters read no argument and setters take the new value from index 2. Any C#
 * exception inside a callback is turned into a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_NoticeMediatorWrap
{
	/// <summary>
	/// Must run on the LuaState before Lua code uses the class. BeginClass and EndClass bracket the
	/// registrations, and passing ViewMediator as the base type links the Lua class to the binding
	/// of that base.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.NoticeMediator), typeof(TordeZo.ViewMediator), null);
		L.RegFunction("CloseByUser", CloseByUser);
		L.RegFunction("ListNotifications", ListNotifications);
		L.RegFunction("OnDestroy", OnDestroy);
		L.RegFunction("Start", Start);
		L.RegFunction("Show", Show);
		L.RegFunction("HandleNotification", HandleNotification);
		// New is the Lua-side constructor, so NoticeMediator.New(a, b) lands in the create
		// callback below.
		L.RegFunction("New", _CreateVelbeRex_CYTERIA_UI_NoticeMediator);
		// Lets tostring() on an instance in Lua use ToLua's shared formatter.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// With a null setter, Lua can read Name but has no callback to assign it.
		// ViewComponentAsset and Layer are registered the same way.
		L.RegVar("Name", get_Name, null);
		L.RegVar("ViewComponentAsset", get_ViewComponentAsset, null);
		// This field and the three after it, plus closeCd, have setters, so Lua writes go straight
		// to the static fields with no range checks in this binding.
		L.RegVar("maxMessageCount", get_maxMessageCount, set_maxMessageCount);
		L.RegVar("showDelay", get_showDelay, set_showDelay);
		L.RegVar("scrollSpeed", get_scrollSpeed, set_scrollSpeed);
		L.RegVar("messageSpacing", get_messageSpacing, set_messageSpacing);
		L.RegVar("Layer", get_Layer, null);
		L.RegVar("closeCd", get_closeCd, set_closeCd);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a C function under
	/// ahead-of-time compilation. Like every callback here, it returns the count of values it left
	/// on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseByUser(IntPtr L)
	{
		try
		{
			// Exactly zero arguments are allowed, so a colon call, which adds self, fails this
			// count check.
			ToLua.CheckArgsCount(L, 0);
			VelbeRex.CYTERIA.UI.NoticeMediator.CloseByUser();
			return 0;
		}
		catch (Exception e)
		{
			// Converts the managed exception into a Lua error so it does not unwind through the
			// native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ListNotifications(IntPtr L)
	{
		try
		{
			// The only argument is the mediator instance at index 1, which CheckObject type-checks
			// before the cast.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.NoticeMediator obj = (VelbeRex.CYTERIA.UI.NoticeMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.NoticeMediator>(L, 1);
			System.Collections.Generic.IList<string> o = obj.ListNotifications();
			// The list goes back to Lua as a wrapped C# object, not converted into a Lua table.
			ToLua.PushObject(L, o);
			return 1;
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
			VelbeRex.CYTERIA.UI.NoticeMediator obj = (VelbeRex.CYTERIA.UI.NoticeMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.NoticeMediator>(L, 1);
			obj.OnDestroy();
			return 0;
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
			VelbeRex.CYTERIA.UI.NoticeMediator obj = (VelbeRex.CYTERIA.UI.NoticeMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.NoticeMediator>(L, 1);
			obj.Start();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		try
		{
			// Show is static, so its single argument at index 1 is the message string. A value
			// CheckString cannot read as a string raises a Lua error here.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			VelbeRex.CYTERIA.UI.NoticeMediator.Show(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HandleNotification(IntPtr L)
	{
		try
		{
			// Self is at index 1 and the notification at index 2; both are type-checked before
			// HandleNotification runs.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.NoticeMediator obj = (VelbeRex.CYTERIA.UI.NoticeMediator)ToLua.CheckObject<VelbeRex.CYTERIA.UI.NoticeMediator>(L, 1);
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
	static int _CreateVelbeRex_CYTERIA_UI_NoticeMediator(IntPtr L)
	{
		try
		{
			// The argument count is the only thing that selects a constructor form, and just the
			// two-string form exists.
			int count = LuaDLL.lua_gettop(L);

			// For example, NoticeMediator.New("a", "b") leaves two entries on the stack and is
			// built. A call with one or three arguments goes to the throw branch.
			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				VelbeRex.CYTERIA.UI.NoticeMediator o = new VelbeRex.CYTERIA.UI.NoticeMediator(arg0, arg1);
				// The new instance is pushed and returned as the single result.
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Raises a Lua error with this message when the argument count does not match.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.UI.NoticeMediator.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		try
		{
			// Static getters read nothing from the stack and push the current value as their
			// single result.
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.UI.NoticeMediator.Name);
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
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.UI.NoticeMediator.ViewComponentAsset);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxMessageCount(IntPtr L)
	{
		try
		{
			// int fields are pushed as Lua integers. Float fields such as showDelay go through
			// lua_pushnumber instead.
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.NoticeMediator.maxMessageCount);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxMessageCount(IntPtr L)
	{
		try
		{
			// The int cast truncates the Lua number toward zero, so 4.9 stores 4 and -1.5 stores
			// -1. Index 1 is not read by static setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.NoticeMediator.maxMessageCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showDelay(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, VelbeRex.CYTERIA.UI.NoticeMediator.showDelay);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showDelay(IntPtr L)
	{
		try
		{
			// The double from Lua is narrowed to float, so digits beyond float precision are
			// rounded away.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.NoticeMediator.showDelay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollSpeed(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, VelbeRex.CYTERIA.UI.NoticeMediator.scrollSpeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollSpeed(IntPtr L)
	{
		try
		{
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.NoticeMediator.scrollSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_messageSpacing(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.NoticeMediator.messageSpacing);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_messageSpacing(IntPtr L)
	{
		try
		{
			// Same truncating conversion as maxMessageCount: 12.8 stores 12.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.NoticeMediator.messageSpacing = arg0;
			return 0;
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
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.NoticeMediator.Layer);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_closeCd(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.NoticeMediator.closeCd);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_closeCd(IntPtr L)
	{
		try
		{
			// Truncated the same way before it lands in the static closeCd: 2.5 stores 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.NoticeMediator.closeCd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

/*
 * Exposes the ButtonEx UI button to Lua, registering it with UnityEngine.UI.Button as its parent
 * so inherited button members resolve through that base class. Register has to run on a LuaState
 * before Lua can index a ButtonEx at all. The five pointer bindings each check that slot 1 holds a
 * ButtonEx and slot 2 a PointerEventData, forward the call and push nothing back. The field
 * bindings pair a getter and a setter for longClickTime and five event fields. They read the
 * target from slot 1 without a type check and turn any exception into a Lua error that names the
 * field.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_ButtonExWrap
{
	/// <summary>
	/// Builds the Lua class table: every name handed to RegFunction or RegVar between BeginClass
	/// and EndClass becomes a key that Lua code can call or read on a ButtonEx, and a member left
	/// out here cannot be reached from Lua through this class.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.ButtonEx), typeof(UnityEngine.UI.Button), null);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerUp", OnPointerUp);
		L.RegFunction("OnPointerEnter", OnPointerEnter);
		L.RegFunction("OnPointerExit", OnPointerExit);
		L.RegFunction("OnPointerClick", OnPointerClick);
		// Routes Lua's tostring() on a ButtonEx to the object's ToString through the shared ToLua
		// helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// All six RegVar entries pass both a getter and a setter, so Lua may both read and assign
		// every one of these fields.
		L.RegVar("longClickTime", get_longClickTime, set_longClickTime);
		L.RegVar("onPointerDown", get_onPointerDown, set_onPointerDown);
		L.RegVar("onPointerUp", get_onPointerUp, set_onPointerUp);
		L.RegVar("onPointerEnter", get_onPointerEnter, set_onPointerEnter);
		L.RegVar("onPointerExit", get_onPointerExit, set_onPointerExit);
		L.RegVar("onLongClick", get_onLongClick, set_onLongClick);
		L.EndClass();
	}

	/// <summary>
	/// Lua calls this as button:OnPointerDown(eventData), so the stack holds exactly two slots,
	/// self then the event. CheckArgsCount throws for any other count, for example three arguments.
	/// The catch turns every exception into a Lua error, so no C# exception crosses back into the
	/// native Lua call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerDown(arg0);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnPointerUp, OnPointerEnter, OnPointerExit and OnPointerClick follow the same steps as
	/// OnPointerDown: exactly two slots, both type-checked, forwarded to the ButtonEx method of the
	/// same name, with no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerUp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerEnter(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerEnter(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerExit(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerExit(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerClick(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// ToObject does no type check, so a nil or wrong target fails at the cast or field read and
	/// lands in the catch. o is declared outside the try so the handler receives whatever target
	/// was found along with a message naming longClickTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_longClickTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			float ret = obj.longClickTime;
			// The float widens to a Lua number, and returning 1 reports that one value was pushed.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index longClickTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_longClickTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			// luaL_checknumber raises a Lua error for a non-number in slot 2. The double it
			// returns is narrowed to float, so 0.1 is stored as the nearest float, about
			// 0.100000001.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.longClickTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index longClickTime on a nil value");
		}
	}

	/// <summary>
	/// ButtonClickedEvent is a class, so Lua receives the button's own event object, and listeners
	/// added to it from Lua are added to the button's event.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPointerDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			UnityEngine.UI.Button.ButtonClickedEvent ret = obj.onPointerDown;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerDown on a nil value");
		}
	}

	/// <summary>
	/// Replaces the whole event object on the button. Listeners attached to the previous object
	/// stay with that object and are no longer reached through onPointerDown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPointerDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			UnityEngine.UI.Button.ButtonClickedEvent arg0 = (UnityEngine.UI.Button.ButtonClickedEvent)ToLua.CheckObject<UnityEngine.UI.Button.ButtonClickedEvent>(L, 2);
			obj.onPointerDown = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerDown on a nil value");
		}
	}

	/// <summary>
	/// onPointerUp, onPointerEnter, onPointerExit and onLongClick below use the same getter and
	/// setter steps as onPointerDown, each with its own field name in the error message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPointerUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			UnityEngine.UI.Button.ButtonClickedEvent ret = obj.onPointerUp;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPointerUp(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			UnityEngine.UI.Button.ButtonClickedEvent arg0 = (UnityEngine.UI.Button.ButtonClickedEvent)ToLua.CheckObject<UnityEngine.UI.Button.ButtonClickedEvent>(L, 2);
			obj.onPointerUp = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerUp on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPointerEnter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			UnityEngine.UI.Button.ButtonClickedEvent ret = obj.onPointerEnter;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerEnter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPointerEnter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			UnityEngine.UI.Button.ButtonClickedEvent arg0 = (UnityEngine.UI.Button.ButtonClickedEvent)ToLua.CheckObject<UnityEngine.UI.Button.ButtonClickedEvent>(L, 2);
			obj.onPointerEnter = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerEnter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onPointerExit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			UnityEngine.UI.Button.ButtonClickedEvent ret = obj.onPointerExit;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerExit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onPointerExit(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			UnityEngine.UI.Button.ButtonClickedEvent arg0 = (UnityEngine.UI.Button.ButtonClickedEvent)ToLua.CheckObject<UnityEngine.UI.Button.ButtonClickedEvent>(L, 2);
			obj.onPointerExit = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onPointerExit on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onLongClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			UnityEngine.UI.Button.ButtonClickedEvent ret = obj.onLongClick;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onLongClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx obj = (VelbeRex.CYTERIA.UI.ButtonEx)o;
			UnityEngine.UI.Button.ButtonClickedEvent arg0 = (UnityEngine.UI.Button.ButtonClickedEvent)ToLua.CheckObject<UnityEngine.UI.Button.ButtonClickedEvent>(L, 2);
			obj.onLongClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onLongClick on a nil value");
		}
	}
}

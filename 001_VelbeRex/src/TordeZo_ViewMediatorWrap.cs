/*
 * Registers TordeZo.ViewMediator with Lua as a subclass of TordeZo.Mediator, exposing its instance
 * methods, one static function, a two-form constructor named New, and several properties. Instance
 * methods read the mediator from slot 1 and any arguments from slot 2, so Lua calls them with
 * colon syntax; GetContainer is the exception and takes only an int. Property accessors read the
 * receiver with an unchecked ToObject and give toluaL_exception both the object and a message, so
 * a nil receiver produces an "attempt to index ... on a nil value" error. canvasOffsetMin and
 * canvasOffsetMax are static and shared by all mediators, while state, lastState, ViewObjectAsset
 * and isStarted have no setter registered.
 */
using System;
using LuaInterface;

public class TordeZo_ViewMediatorWrap
{
	public static void Register(LuaState L)
	{
		// The second type names the base class, so members registered for TordeZo.Mediator are
		// also reachable from Lua on a ViewMediator.
		L.BeginClass(typeof(TordeZo.ViewMediator), typeof(TordeZo.Mediator), null);
		L.RegFunction("RequireList", RequireList);
		L.RegFunction("GetContainer", GetContainer);
		L.RegFunction("AddGameObjectPoolItem", AddGameObjectPoolItem);
		L.RegFunction("StoreGameObjectPoolItems", StoreGameObjectPoolItems);
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("SetLayer", SetLayer);
		L.RegFunction("SetViewObjectParent", SetViewObjectParent);
		L.RegFunction("SetState", SetState);
		L.RegFunction("ApplyState", ApplyState);
		L.RegFunction("Start", Start);
		L.RegFunction("OnEnable", OnEnable);
		L.RegFunction("OnDisable", OnDisable);
		L.RegFunction("OnDestroy", OnDestroy);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("OnPointerDown", OnPointerDown);
		L.RegFunction("OnPointerUp", OnPointerUp);
		L.RegFunction("DestroyViewComponent", DestroyViewComponent);
		// In Lua, "New" maps to the constructor dispatcher below, not to any C# method named New.
		L.RegFunction("New", _CreateTordeZo_ViewMediator);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// A getter and a setter are registered, so Lua can both read and assign these three
		// properties.
		L.RegVar("canvasOffsetMin", get_canvasOffsetMin, set_canvasOffsetMin);
		L.RegVar("canvasOffsetMax", get_canvasOffsetMax, set_canvasOffsetMax);
		L.RegVar("ViewObject", get_ViewObject, set_ViewObject);
		// A null setter means no assignment path is registered for this property from Lua.
		L.RegVar("state", get_state, null);
		L.RegVar("lastState", get_lastState, null);
		L.RegVar("ViewObjectAsset", get_ViewObjectAsset, null);
		L.RegVar("isStarted", get_isStarted, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequireList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			// The IList is pushed as an object reference. Lua works on the list returned by
			// RequireList, not on a converted table.
			System.Collections.Generic.IList<TordeZo.ResourceItem> o = obj.RequireList();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetContainer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// GetContainer is static and has no receiver, so the int comes from slot 1. The Lua
			// number is truncated toward zero, so 2.7 becomes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.GameObject o = TordeZo.ViewMediator.GetContainer(arg0);
			// PushSealed pushes the result using the declared GameObject type.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddGameObjectPoolItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			TordeZo.GameObjectPoolItem arg0 = (TordeZo.GameObjectPoolItem)ToLua.CheckObject<TordeZo.GameObjectPoolItem>(L, 2);
			obj.AddGameObjectPoolItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StoreGameObjectPoolItems(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			obj.StoreGameObjectPoolItems();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			// The parent is accepted as any IViewMediator, not only a ViewMediator.
			TordeZo.IViewMediator arg0 = (TordeZo.IViewMediator)ToLua.CheckObject<TordeZo.IViewMediator>(L, 2);
			obj.SetParent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			obj.Initialize();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLayer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			// The layer number is truncated toward zero in the same way as in GetContainer.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLayer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetViewObjectParent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.SetViewObjectParent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			// The new state must be a TordeZo.ViewState object; any other value raises a Lua error
			// before SetState runs.
			TordeZo.ViewState arg0 = (TordeZo.ViewState)ToLua.CheckObject<TordeZo.ViewState>(L, 2);
			obj.SetState(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ApplyState(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			// ApplyState takes no arguments, so it works only with whatever is already held by the
			// mediator, such as the value set by SetState.
			obj.ApplyState();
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
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			// The lifecycle-named methods Start, OnEnable, OnDisable and OnDestroy are exposed as
			// ordinary methods. Calling one from Lua runs it immediately on the given mediator.
			obj.Start();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			obj.OnEnable();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDisable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			obj.OnDisable();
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
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			obj.OnDestroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			// The pointer handlers require a PointerEventData in slot 2. Lua must forward an
			// existing event object, and passing nil raises an error.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerDown(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerDown(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerUp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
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
	static int DestroyViewComponent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)ToLua.CheckObject<TordeZo.ViewMediator>(L, 1);
			// No value is returned, so Lua learns the result only from later reads such as
			// ViewObject.
			obj.DestroyViewComponent();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTordeZo_ViewMediator(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments passed. Both constructor forms need exactly
			// three.
			int count = LuaDLL.lua_gettop(L);

			// The branches are tried in order, and the type in slot 2 selects the overload. For
			// example, New("a", "b", 1) matches this branch, while New("a", go, 1) with a
			// GameObject fails the string check at slot 2 and falls through to the next branch.
			if (count == 3 && TypeChecker.CheckTypes<string>(L, 1) && TypeChecker.CheckTypes<string>(L, 2) && TypeChecker.CheckTypes<int>(L, 3))
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				TordeZo.ViewMediator o = new TordeZo.ViewMediator(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<string>(L, 1) && TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 2) && TypeChecker.CheckTypes<int>(L, 3))
			{
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.GameObject arg1 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
				int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
				TordeZo.ViewMediator o = new TordeZo.ViewMediator(arg0, arg1, arg2);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				// Any other argument count or type mix reaches here, for example New("a", "b")
				// with two arguments or a number in slot 2.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.ViewMediator.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canvasOffsetMin(IntPtr L)
	{
		try
		{
			// The field is static, so no receiver is read and the same value is returned for every
			// mediator.
			StackTraits<UnityEngine.Vector2>.Push(L, TordeZo.ViewMediator.canvasOffsetMin);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_canvasOffsetMin(IntPtr L)
	{
		try
		{
			// The assigned value is read from slot 2 and slot 1 is not used, because the field is
			// static. Every mediator sees the change.
			UnityEngine.Vector2 arg0 = StackTraits<UnityEngine.Vector2>.Check(L, 2);
			TordeZo.ViewMediator.canvasOffsetMin = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canvasOffsetMax(IntPtr L)
	{
		try
		{
			StackTraits<UnityEngine.Vector2>.Push(L, TordeZo.ViewMediator.canvasOffsetMax);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_canvasOffsetMax(IntPtr L)
	{
		try
		{
			UnityEngine.Vector2 arg0 = StackTraits<UnityEngine.Vector2>.Check(L, 2);
			TordeZo.ViewMediator.canvasOffsetMax = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewObject(IntPtr L)
	{
		// o is declared outside the try block so the catch can pass it to toluaL_exception. If
		// slot 1 is nil, the cast yields null, reading obj.ViewObject throws, and the reported
		// message names ViewObject.
		object o = null;

		try
		{
			// ToObject does no type check. A non-mediator in slot 1 fails at the cast with an
			// InvalidCastException, which is also reported through the catch.
			o = ToLua.ToObject(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)o;
			UnityEngine.GameObject ret = obj.ViewObject;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ViewObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ViewObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)o;
			// Unlike the receiver, the new value is type-checked. A value in slot 2 that is not a
			// GameObject raises a Lua error before the assignment happens.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.ViewObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ViewObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_state(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)o;
			TordeZo.ViewState ret = obj.state;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index state on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastState(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)o;
			// lastState is read the same way as state, giving Lua both values to compare.
			TordeZo.ViewState ret = obj.lastState;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastState on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewObjectAsset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)o;
			string ret = obj.ViewObjectAsset;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ViewObjectAsset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isStarted(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			TordeZo.ViewMediator obj = (TordeZo.ViewMediator)o;
			bool ret = obj.isStarted;
			// The flag is pushed as a Lua boolean, not a number.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isStarted on a nil value");
		}
	}
}

/*
 * Exposes DraggableItem to Lua with TordeZo.BaseMono as its parent class. The drag and click
 * handlers take the item in slot 1 and a PointerEventData in slot 2 and forward both to the item.
 * MoveTo picks its C# call by argument count, and Back takes only the item. Instance field
 * bindings read the item from slot 1 without a type check and report failures as Lua errors naming
 * the field. Name, layer, currentItem, isDragging and isBegin are static on DraggableItem, so one
 * value is shared by every item; of these, only layer can be assigned from Lua.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_DraggableItemWrap
{
	/// <summary>
	/// Five variables are registered with a null setter, Name, currentItem, isDragging, isBegin and
	/// dragTransform, so Lua has no assignment path for them through this class.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.DraggableItem), typeof(TordeZo.BaseMono), null);
		L.RegFunction("MoveTo", MoveTo);
		L.RegFunction("OnBeginDrag", OnBeginDrag);
		L.RegFunction("OnDrag", OnDrag);
		L.RegFunction("Back", Back);
		L.RegFunction("OnEndDrag", OnEndDrag);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("Name", get_Name, null);
		L.RegVar("layer", get_layer, set_layer);
		L.RegVar("objectToDrag", get_objectToDrag, set_objectToDrag);
		L.RegVar("startCondition", get_startCondition, set_startCondition);
		L.RegVar("clone", get_clone, set_clone);
		L.RegVar("mouseOffset", get_mouseOffset, set_mouseOffset);
		L.RegVar("touchOffset", get_touchOffset, set_touchOffset);
		L.RegVar("backOnCancel", get_backOnCancel, set_backOnCancel);
		L.RegVar("dropped", get_dropped, set_dropped);
		L.RegVar("moveDuration", get_moveDuration, set_moveDuration);
		L.RegVar("startPower", get_startPower, set_startPower);
		L.RegVar("currentItem", get_currentItem, null);
		L.RegVar("isDragging", get_isDragging, null);
		L.RegVar("isBegin", get_isBegin, null);
		L.RegVar("data", get_data, set_data);
		L.RegVar("onBeginDrag", get_onBeginDrag, set_onBeginDrag);
		L.RegVar("onEndDrag", get_onEndDrag, set_onEndDrag);
		L.RegVar("onDrag", get_onDrag, set_onDrag);
		L.RegVar("onClick", get_onClick, set_onClick);
		L.RegVar("dragTransform", get_dragTransform, null);
		L.EndClass();
	}

	/// <summary>
	/// Dispatches on lua_gettop. item:MoveTo(pos) fills 2 slots and calls MoveTo(pos, null).
	/// item:MoveTo(pos, fn) fills 3 and passes fn as a UnityAction. Any other count, such as
	/// item:MoveTo() with 1 slot, reaches the error branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveTo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem>(L, 1);
				// StackTraits converts the Lua value in slot 2 into a Vector3 and throws if it
				// cannot.
				UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
				obj.MoveTo(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem>(L, 1);
				UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
				// CheckDelegate turns the value in slot 3 into a UnityAction delegate that MoveTo
				// can invoke.
				UnityEngine.Events.UnityAction arg1 = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
				obj.MoveTo(arg0, arg1);
				return 0;
			}
			else
			{
				// The message names the full method, so a Lua caller can tell which binding
				// rejected the argument count.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.UI.DraggableItem.MoveTo");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// OnBeginDrag, OnDrag and OnEndDrag each need exactly the item and a PointerEventData. Lua can
	/// call them in any order, and whatever order the item expects is up to DraggableItem itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBeginDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnBeginDrag(arg0);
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
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Back takes only the item, so CheckArgsCount(L, 1) rejects a call such as item:Back(x) with
	/// two slots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Back(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem>(L, 1);
			obj.Back();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEndDrag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnEndDrag(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as the drag handlers: two checked slots forwarded to OnPointerClick, with no
	/// results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem>(L, 1);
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
	/// Name is static, so the getter never reads slot 1, and DraggableItem.Name and item.Name
	/// return the same string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.UI.DraggableItem.Name);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layer(IntPtr L)
	{
		try
		{
			// The static layer goes to Lua as an integer.
			LuaDLL.lua_pushinteger(L, VelbeRex.CYTERIA.UI.DraggableItem.layer);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The value sits in slot 2, and slot 1 is not read. luaL_checknumber returns a double that the
	/// int cast truncates toward zero, so 3.9 stores 3 and -1.5 stores -1. Because layer is static,
	/// the change applies to every DraggableItem.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layer(IntPtr L)
	{
		try
		{
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.DraggableItem.layer = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// GameObject is sealed, so PushSealed pushes it as its declared type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_objectToDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			UnityEngine.GameObject ret = obj.objectToDrag;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index objectToDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_objectToDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			// CheckObject requires slot 2 to hold a GameObject and throws otherwise, which the
			// catch reports with the objectToDrag message.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.objectToDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index objectToDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startCondition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			// startCondition goes through the ToLua.Push overload chosen by its declared
			// StartCondition type.
			VelbeRex.CYTERIA.UI.DraggableItem.StartCondition ret = obj.startCondition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startCondition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startCondition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			// Slot 2 must hold a StartCondition; CheckObject rejects other types.
			VelbeRex.CYTERIA.UI.DraggableItem.StartCondition arg0 = (VelbeRex.CYTERIA.UI.DraggableItem.StartCondition)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem.StartCondition>(L, 2);
			obj.startCondition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startCondition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_clone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			// Pushed as a Lua boolean, so Lua sees true or false; the backOnCancel and dropped
			// getters do the same.
			bool ret = obj.clone;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clone on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_clone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			// luaL_checkboolean reads slot 2 as the new flag. The clone, backOnCancel and dropped
			// setters all convert their value this way.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.clone = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index clone on a nil value");
		}
	}

	/// <summary>
	/// Vector3 is a struct, so Lua receives a copy. Changing x on the returned value leaves the
	/// item's mouseOffset unchanged until the whole vector is written back through set_mouseOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mouseOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			UnityEngine.Vector3 ret = obj.mouseOffset;
			StackTraits<UnityEngine.Vector3>.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mouseOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mouseOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			// The setter replaces the whole Vector3; this binding cannot set a single component on
			// its own.
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			obj.mouseOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mouseOffset on a nil value");
		}
	}

	/// <summary>
	/// touchOffset behaves like mouseOffset: Lua reads a copy and must assign a whole Vector3 to
	/// change it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_touchOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			UnityEngine.Vector3 ret = obj.touchOffset;
			StackTraits<UnityEngine.Vector3>.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_touchOffset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			UnityEngine.Vector3 arg0 = StackTraits<UnityEngine.Vector3>.Check(L, 2);
			obj.touchOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index touchOffset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_backOnCancel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			bool ret = obj.backOnCancel;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index backOnCancel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_backOnCancel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.backOnCancel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index backOnCancel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dropped(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			bool ret = obj.dropped;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dropped on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dropped(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.dropped = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dropped on a nil value");
		}
	}

	/// <summary>
	/// moveDuration crosses as a Lua number. On the way in, the double is narrowed to float, and
	/// startPower below uses the same conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moveDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			float ret = obj.moveDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveDuration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moveDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.moveDuration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index moveDuration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startPower(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			float ret = obj.startPower;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startPower on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startPower(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.startPower = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startPower on a nil value");
		}
	}

	/// <summary>
	/// currentItem is static, so the class and every item report the same object, read without
	/// touching slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentItem(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, VelbeRex.CYTERIA.UI.DraggableItem.currentItem);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// isDragging and isBegin are static flags registered without setters, so Lua can read them but
	/// cannot change them through these bindings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDragging(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, VelbeRex.CYTERIA.UI.DraggableItem.isDragging);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isBegin(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, VelbeRex.CYTERIA.UI.DraggableItem.isBegin);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Hands Lua the TordeZo.Data held by this item. A nil or wrong item in slot 1 surfaces as a
	/// Lua error naming data.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_data(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			TordeZo.Data ret = obj.data;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_data(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			// CheckObject requires slot 2 to be a TordeZo.Data before the item's data is replaced.
			TordeZo.Data arg0 = (TordeZo.Data)ToLua.CheckObject<TordeZo.Data>(L, 2);
			obj.data = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index data on a nil value");
		}
	}

	/// <summary>
	/// onBeginDrag, onEndDrag, onDrag and onClick are all DragEvent fields and share one pattern.
	/// Each setter swaps the field to the object from slot 2, and afterwards the getter returns
	/// that same object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onBeginDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			VelbeRex.CYTERIA.UI.DraggableItem.DragEvent ret = obj.onBeginDrag;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onBeginDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onBeginDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			VelbeRex.CYTERIA.UI.DraggableItem.DragEvent arg0 = (VelbeRex.CYTERIA.UI.DraggableItem.DragEvent)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem.DragEvent>(L, 2);
			obj.onBeginDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onBeginDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onEndDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			VelbeRex.CYTERIA.UI.DraggableItem.DragEvent ret = obj.onEndDrag;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onEndDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onEndDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			VelbeRex.CYTERIA.UI.DraggableItem.DragEvent arg0 = (VelbeRex.CYTERIA.UI.DraggableItem.DragEvent)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem.DragEvent>(L, 2);
			obj.onEndDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onEndDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			VelbeRex.CYTERIA.UI.DraggableItem.DragEvent ret = obj.onDrag;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onDrag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			VelbeRex.CYTERIA.UI.DraggableItem.DragEvent arg0 = (VelbeRex.CYTERIA.UI.DraggableItem.DragEvent)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem.DragEvent>(L, 2);
			obj.onDrag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onDrag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			VelbeRex.CYTERIA.UI.DraggableItem.DragEvent ret = obj.onClick;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			VelbeRex.CYTERIA.UI.DraggableItem.DragEvent arg0 = (VelbeRex.CYTERIA.UI.DraggableItem.DragEvent)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem.DragEvent>(L, 2);
			obj.onClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onClick on a nil value");
		}
	}

	/// <summary>
	/// dragTransform is read-only from Lua. The RectTransform is sealed and goes out through
	/// PushSealed, like objectToDrag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dragTransform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DraggableItem obj = (VelbeRex.CYTERIA.UI.DraggableItem)o;
			UnityEngine.RectTransform ret = obj.dragTransform;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dragTransform on a nil value");
		}
	}
}

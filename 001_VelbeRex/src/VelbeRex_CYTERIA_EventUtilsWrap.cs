/*
 * Exposes listener helpers to Lua scripts through ToLua as a static table named EventUtils.
 * Register must run against a LuaState before any script can call these functions, and it binds
 * each Lua name to a private static wrapper. Every wrapper follows the same path: check the exact
 * argument count, convert each Lua stack slot to its C# type, forward to the matching static
 * method on VelbeRex.CYTERIA.EventUtils, and return zero results. Any exception, from a failed
 * conversion or from the forwarded call, is turned into a Lua error. No state is kept here between
 * calls.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no fields. The wrappers only marshal arguments, so all listener bookkeeping happens inside
/// EventUtils itself.
/// </summary>
public class VelbeRex_CYTERIA_EventUtilsWrap
{
	/// <summary>
	/// Registers 21 functions. Each Lua-visible name is the same as the EventUtils method its
	/// wrapper forwards to, so scripts call EventUtils.AddClick and similar names directly.
	/// </summary>
	public static void Register(LuaState L)
	{
		// BeginStaticLibs and EndStaticLibs bracket the registrations. Every RegFunction between
		// them lands in the EventUtils table, so a new function must be registered before the
		// closing call.
		L.BeginStaticLibs("EventUtils");
		L.RegFunction("AddListener", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.AddListener));
		L.RegFunction("RemoveListener", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveListener));
		L.RegFunction("RemoveAllListeners", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveAllListeners));
		L.RegFunction("AddEventTriggerListener", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.AddEventTriggerListener));
		L.RegFunction("RemoveEventTriggerListener", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveEventTriggerListener));
		L.RegFunction("RemoveEventTriggerAllListeners", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveEventTriggerAllListeners));
		L.RegFunction("AddButtonListener", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.AddButtonListener));
		L.RegFunction("RemoveButtonListener", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveButtonListener));
		L.RegFunction("RemoveButtonAllListeners", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveButtonAllListeners));
		L.RegFunction("AddDraggableItemListener", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.AddDraggableItemListener));
		L.RegFunction("RemoveDraggableItemListener", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveDraggableItemListener));
		L.RegFunction("RemoveDraggableItemAllListeners", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveDraggableItemAllListeners));
		L.RegFunction("AddDroppableItemListener", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.AddDroppableItemListener));
		L.RegFunction("RemoveDroppableItemListener", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveDroppableItemListener));
		L.RegFunction("RemoveDroppableItemAllListeners", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveDroppableItemAllListeners));
		L.RegFunction("AddToggleChanged", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.AddToggleChanged));
		L.RegFunction("RemoveToggleChanged", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveToggleChanged));
		L.RegFunction("AddClick", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.AddClick));
		L.RegFunction("RemoveClick", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveClick));
		L.RegFunction("AddLongClick", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.AddLongClick));
		L.RegFunction("RemoveLongClick", new LuaCSFunction(VelbeRex_CYTERIA_EventUtilsWrap.RemoveLongClick));
		L.EndStaticLibs();
	}
	/// <summary>
	/// The attribute lets the method be handed to the native Lua library as a C function pointer.
	/// Ahead-of-time builds such as IL2CPP need this for calls coming back from native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddListener(IntPtr L)
	{
		// Holds the count of values pushed back to Lua: 0 on success, otherwise whatever the error
		// conversion returns.
		int result;
		try
		{
			// Requires exactly three arguments. A Lua call such as EventUtils.AddListener(obj,
			// type), with only two values, fails here before any slot is read.
			ToLua.CheckArgsCount(L, 3);
			// Slot 1 is read as a plain object, with no type check in this wrapper, unlike the
			// other wrappers in this class. Which target types are acceptable is therefore decided
			// inside EventUtils.AddListener.
			object target = ToLua.ToVarObject(L, 1);
			// The enum is fetched through the non-generic CheckObject with an explicit type, which
			// rejects a value of another type. The cast then unboxes the result to
			// EventTriggerType.
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			// Turns the Lua function in slot 3 into a parameterless UnityAction that EventUtils
			// can store and invoke later from C#.
			UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			VelbeRex.CYTERIA.EventUtils.AddListener(target, eventTriggerType, callback);
			// Nothing is pushed onto the Lua stack, so the Lua caller receives no return value.
			result = 0;
		}
		catch (Exception e)
		{
			// A failed argument check, or an exception thrown by EventUtils, becomes a Lua error
			// here. It then surfaces in the calling script instead of unwinding through the native
			// Lua frames.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveListener(IntPtr L)
	{
		int result;
		try
		{
			// Uses the same three-slot layout as AddListener: target, trigger type, callback. The
			// delegate is built from the Lua function at call time. Whether it matches the one
			// added earlier is decided by ToLua and EventUtils, so a script should pass the same
			// function it added.
			ToLua.CheckArgsCount(L, 3);
			object target = ToLua.ToVarObject(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			VelbeRex.CYTERIA.EventUtils.RemoveListener(target, eventTriggerType, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveAllListeners(IntPtr L)
	{
		int result;
		try
		{
			// Takes only two arguments. With no callback, the target and trigger type alone select
			// what EventUtils.RemoveAllListeners clears.
			ToLua.CheckArgsCount(L, 2);
			object target = ToLua.ToVarObject(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			VelbeRex.CYTERIA.EventUtils.RemoveAllListeners(target, eventTriggerType);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddEventTriggerListener(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Unlike AddListener, slot 1 must already be an EventTrigger component. CheckObject<T>
			// raises a Lua error for any other value, including a plain GameObject.
			UnityEngine.EventSystems.EventTrigger trigger = (UnityEngine.EventSystems.EventTrigger)ToLua.CheckObject<UnityEngine.EventSystems.EventTrigger>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			// This callback type takes one BaseEventData argument, so the Lua function is invoked
			// with the event data. Most other wrappers here build parameterless UnityAction
			// callbacks instead.
			UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> callback = (UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>(L, 3);
			VelbeRex.CYTERIA.EventUtils.AddEventTriggerListener(trigger, eventTriggerType, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveEventTriggerListener(IntPtr L)
	{
		int result;
		try
		{
			// Mirrors AddEventTriggerListener slot for slot, so a removal names the same trigger,
			// trigger type and function that were added.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.EventSystems.EventTrigger trigger = (UnityEngine.EventSystems.EventTrigger)ToLua.CheckObject<UnityEngine.EventSystems.EventTrigger>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> callback = (UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>(L, 3);
			VelbeRex.CYTERIA.EventUtils.RemoveEventTriggerListener(trigger, eventTriggerType, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveEventTriggerAllListeners(IntPtr L)
	{
		int result;
		try
		{
			// Takes two arguments. It clears by trigger component and trigger type, without any
			// callback.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.EventSystems.EventTrigger trigger = (UnityEngine.EventSystems.EventTrigger)ToLua.CheckObject<UnityEngine.EventSystems.EventTrigger>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			VelbeRex.CYTERIA.EventUtils.RemoveEventTriggerAllListeners(trigger, eventTriggerType);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddButtonListener(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Slot 1 must be a ButtonEx. Any value that is not a ButtonEx is rejected by
			// CheckObject<T> before EventUtils is reached.
			VelbeRex.CYTERIA.UI.ButtonEx buttonEx = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			VelbeRex.CYTERIA.EventUtils.AddButtonListener(buttonEx, eventTriggerType, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveButtonListener(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Uses the same ButtonEx, trigger type and callback layout as AddButtonListener. The
			// count check still demands all three arguments, even though only one callback is
			// being detached.
			VelbeRex.CYTERIA.UI.ButtonEx buttonEx = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			VelbeRex.CYTERIA.EventUtils.RemoveButtonListener(buttonEx, eventTriggerType, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveButtonAllListeners(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the button and trigger type. The callback slot is absent, so passing a
			// third value fails the exact count check.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ButtonEx buttonEx = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			VelbeRex.CYTERIA.EventUtils.RemoveButtonAllListeners(buttonEx, eventTriggerType);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddDraggableItemListener(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Slot 1 must be a DraggableItem. The trigger type and parameterless callback follow
			// the same conversions as the ButtonEx wrappers.
			VelbeRex.CYTERIA.UI.DraggableItem draggableItem = (VelbeRex.CYTERIA.UI.DraggableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			VelbeRex.CYTERIA.EventUtils.AddDraggableItemListener(draggableItem, eventTriggerType, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveDraggableItemListener(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Mirrors AddDraggableItemListener argument for argument, with three slots required.
			VelbeRex.CYTERIA.UI.DraggableItem draggableItem = (VelbeRex.CYTERIA.UI.DraggableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			VelbeRex.CYTERIA.EventUtils.RemoveDraggableItemListener(draggableItem, eventTriggerType, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveDraggableItemAllListeners(IntPtr L)
	{
		int result;
		try
		{
			// Takes two arguments: the item and the trigger type whose listeners EventUtils
			// clears.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.DraggableItem draggableItem = (VelbeRex.CYTERIA.UI.DraggableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DraggableItem>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			VelbeRex.CYTERIA.EventUtils.RemoveDraggableItemAllListeners(draggableItem, eventTriggerType);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddDroppableItemListener(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Slot 1 must be a DroppableItem. Otherwise the layout matches the draggable and
			// button wrappers.
			VelbeRex.CYTERIA.UI.DroppableItem droppableItem = (VelbeRex.CYTERIA.UI.DroppableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DroppableItem>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			VelbeRex.CYTERIA.EventUtils.AddDroppableItemListener(droppableItem, eventTriggerType, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveDroppableItemListener(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Mirrors AddDroppableItemListener, with the same three slots in the same order.
			VelbeRex.CYTERIA.UI.DroppableItem droppableItem = (VelbeRex.CYTERIA.UI.DroppableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DroppableItem>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 3);
			VelbeRex.CYTERIA.EventUtils.RemoveDroppableItemListener(droppableItem, eventTriggerType, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveDroppableItemAllListeners(IntPtr L)
	{
		int result;
		try
		{
			// Takes two arguments: the item and the trigger type. No callback is read.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.DroppableItem droppableItem = (VelbeRex.CYTERIA.UI.DroppableItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DroppableItem>(L, 1);
			UnityEngine.EventSystems.EventTriggerType eventTriggerType = (UnityEngine.EventSystems.EventTriggerType)ToLua.CheckObject(L, 2, typeof(UnityEngine.EventSystems.EventTriggerType));
			VelbeRex.CYTERIA.EventUtils.RemoveDroppableItemAllListeners(droppableItem, eventTriggerType);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddToggleChanged(IntPtr L)
	{
		int result;
		try
		{
			// Takes two arguments only, the toggle and a callback. No trigger type is involved for
			// toggles.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.UI.Toggle toggle = (UnityEngine.UI.Toggle)ToLua.CheckObject<UnityEngine.UI.Toggle>(L, 1);
			// UnityAction<bool>, so the Lua function is invoked with a single boolean argument.
			UnityEngine.Events.UnityAction<bool> callback = (UnityEngine.Events.UnityAction<bool>)ToLua.CheckDelegate<UnityEngine.Events.UnityAction<bool>>(L, 2);
			VelbeRex.CYTERIA.EventUtils.AddToggleChanged(toggle, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveToggleChanged(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the toggle. No callback is read, so what gets detached is left entirely
			// to EventUtils.RemoveToggleChanged.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.UI.Toggle toggle = (UnityEngine.UI.Toggle)ToLua.CheckObject<UnityEngine.UI.Toggle>(L, 1);
			VelbeRex.CYTERIA.EventUtils.RemoveToggleChanged(toggle);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddClick(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 is checked against the IPointerClickHandler interface rather than a concrete
			// component, so any object implementing that interface passes.
			UnityEngine.EventSystems.IPointerClickHandler pointerClickHandler = (UnityEngine.EventSystems.IPointerClickHandler)ToLua.CheckObject<UnityEngine.EventSystems.IPointerClickHandler>(L, 1);
			UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			VelbeRex.CYTERIA.EventUtils.AddClick(pointerClickHandler, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveClick(IntPtr L)
	{
		int result;
		try
		{
			// Takes only the handler. Removal is by target alone, since no callback slot exists.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.EventSystems.IPointerClickHandler pointerClickHandler = (UnityEngine.EventSystems.IPointerClickHandler)ToLua.CheckObject<UnityEngine.EventSystems.IPointerClickHandler>(L, 1);
			VelbeRex.CYTERIA.EventUtils.RemoveClick(pointerClickHandler);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddLongClick(IntPtr L)
	{
		int result;
		try
		{
			// Long-click registration takes a ButtonEx and a parameterless callback, with no
			// trigger type.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ButtonEx buttonEx = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 1);
			UnityEngine.Events.UnityAction callback = (UnityEngine.Events.UnityAction)ToLua.CheckDelegate<UnityEngine.Events.UnityAction>(L, 2);
			VelbeRex.CYTERIA.EventUtils.AddLongClick(buttonEx, callback);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveLongClick(IntPtr L)
	{
		int result;
		try
		{
			// Takes one argument. The button alone identifies what EventUtils.RemoveLongClick
			// detaches, and any extra value fails the count check.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.ButtonEx buttonEx = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 1);
			VelbeRex.CYTERIA.EventUtils.RemoveLongClick(buttonEx);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}

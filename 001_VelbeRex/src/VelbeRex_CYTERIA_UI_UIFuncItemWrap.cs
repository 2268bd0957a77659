/*
 * Exposes the function-item component to Lua, registered with the shared BaseMono type as its base
 * class. Some callbacks wrap static C# members and read their first argument at index 1 with no
 * receiver. The others wrap instance members and expect the component itself at index 1. Every
 * callback converts its Lua values with checked reads, forwards them to the C# member and returns
 * how many results it pushed. Exceptions become Lua errors, and field accessors add an "attempt to
 * index" message for a nil receiver.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_UIFuncItemWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.UIFuncItem), typeof(TordeZo.BaseMono), null);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("RemoveItem", RemoveItem);
		L.RegFunction("GetItem", GetItem);
		L.RegFunction("IsActived", IsActived);
		L.RegFunction("GetAllActivedFlags", GetAllActivedFlags);
		L.RegFunction("GetList", GetList);
		L.RegFunction("SetActive", SetActive);
		L.RegFunction("ShowMask", ShowMask);
		L.RegFunction("HideMask", HideMask);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Fields registered with both a getter and a setter can be assigned from Lua. isActived
		// and maskButton below get a null setter and are read-only.
		L.RegVar("flag", get_flag, set_flag);
		L.RegVar("hideIfNotOpen", get_hideIfNotOpen, set_hideIfNotOpen);
		L.RegVar("callLuaOnEnable", get_callLuaOnEnable, set_callLuaOnEnable);
		L.RegVar("notifyIconEnabled", get_notifyIconEnabled, set_notifyIconEnabled);
		L.RegVar("callLuaOnNotify", get_callLuaOnNotify, set_callLuaOnNotify);
		L.RegVar("notifyIconTarget", get_notifyIconTarget, set_notifyIconTarget);
		L.RegVar("maskGameObject", get_maskGameObject, set_maskGameObject);
		L.RegVar("hideIfNotNotified", get_hideIfNotNotified, set_hideIfNotNotified);
		L.RegVar("mask", get_mask, set_mask);
		L.RegVar("isActived", get_isActived, null);
		L.RegVar("maskButton", get_maskButton, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddItem(IntPtr L)
	{
		try
		{
			// AddItem wraps a static C# method, so the single value at index 1 is the item being
			// added, not a receiver. Calling item:AddItem() from Lua passes that same single
			// value.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if index 1 is not a UIFuncItem, so the static
			// registry call only ever sees that type.
			VelbeRex.CYTERIA.UI.UIFuncItem arg0 = (VelbeRex.CYTERIA.UI.UIFuncItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIFuncItem>(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem.AddItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Removal mirrors AddItem: one UIFuncItem at index 1, passed to the static method with
			// nothing pushed back.
			VelbeRex.CYTERIA.UI.UIFuncItem arg0 = (VelbeRex.CYTERIA.UI.UIFuncItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIFuncItem>(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem.RemoveItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The flag string at index 1 is the lookup key for the static GetItem, and no receiver
			// is involved.
			string arg0 = ToLua.CheckString(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem o = VelbeRex.CYTERIA.UI.UIFuncItem.GetItem(arg0);
			// The looked-up item is pushed as the one return value.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsActived(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// IsActived takes only a flag string, so Lua can query activity without holding an
			// item.
			string arg0 = ToLua.CheckString(L, 1);
			bool o = VelbeRex.CYTERIA.UI.UIFuncItem.IsActived(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllActivedFlags(IntPtr L)
	{
		try
		{
			// No arguments are allowed. Even a stray nil counts toward the stack size and makes
			// this check fail.
			ToLua.CheckArgsCount(L, 0);
			string[] o = VelbeRex.CYTERIA.UI.UIFuncItem.GetAllActivedFlags();
			// The cast to Array selects the array overload of Push, so the whole string array
			// reaches Lua as one value.
			ToLua.Push(L, (Array)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// GetList also takes a single flag string and returns a list of items, pushed as one
			// wrapped object.
			string arg0 = ToLua.CheckString(L, 1);
			System.Collections.Generic.List<VelbeRex.CYTERIA.UI.UIFuncItem> o = VelbeRex.CYTERIA.UI.UIFuncItem.GetList(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		try
		{
			// SetActive is overloaded in C#, and the stack size picks the overload. Two values
			// (component and flag) call the one-argument form, three values pass the extra flag,
			// and any other count raises the invalid-arguments error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIFuncItem>(L, 1);
				// luaL_checkboolean requires a real Lua boolean, so a number or nil at index 2 is
				// rejected rather than treated as truthy.
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetActive(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIFuncItem>(L, 1);
				bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
				// The third stack value becomes the second boolean parameter of the two-argument
				// overload.
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.SetActive(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.UI.UIFuncItem.SetActive");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ShowMask and HideMask take only the component, with exactly one stack value. Extra
			// arguments fail the count check.
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIFuncItem>(L, 1);
			obj.ShowMask();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)ToLua.CheckObject<VelbeRex.CYTERIA.UI.UIFuncItem>(L, 1);
			obj.HideMask();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flag(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject returns the receiver without checking its type. A value of another type
			// fails at the cast below and lands in the catch with o already set.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			string ret = obj.flag;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// o is handed over with the message so the error can tell a nil receiver apart from
			// other failures.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index flag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// The new flag must be a string at index 2. The receiver at index 1 is only checked by
			// the cast.
			string arg0 = ToLua.CheckString(L, 2);
			obj.flag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index flag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hideIfNotOpen(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			bool ret = obj.hideIfNotOpen;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideIfNotOpen on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hideIfNotOpen(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// Only a Lua boolean at index 2 is accepted for hideIfNotOpen.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.hideIfNotOpen = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideIfNotOpen on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_callLuaOnEnable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// callLuaOnEnable is a string field and goes back to Lua as a Lua string.
			string ret = obj.callLuaOnEnable;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index callLuaOnEnable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_callLuaOnEnable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// Assigning callLuaOnEnable requires a string at index 2, like the other string fields
			// of this component.
			string arg0 = ToLua.CheckString(L, 2);
			obj.callLuaOnEnable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index callLuaOnEnable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_notifyIconEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			bool ret = obj.notifyIconEnabled;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index notifyIconEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_notifyIconEnabled(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// notifyIconEnabled follows the same strict boolean read as the other flag fields.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.notifyIconEnabled = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index notifyIconEnabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_callLuaOnNotify(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			string ret = obj.callLuaOnNotify;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index callLuaOnNotify on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_callLuaOnNotify(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// callLuaOnNotify is replaced with the string read from index 2.
			string arg0 = ToLua.CheckString(L, 2);
			obj.callLuaOnNotify = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index callLuaOnNotify on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_notifyIconTarget(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			UnityEngine.GameObject ret = obj.notifyIconTarget;
			// GameObject fields go out through PushSealed, the push used for sealed types.
			// maskButton further down uses PushObject instead.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index notifyIconTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_notifyIconTarget(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// CheckObject rejects anything other than a GameObject at index 2 before the field is
			// assigned.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.notifyIconTarget = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index notifyIconTarget on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maskGameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			UnityEngine.GameObject ret = obj.maskGameObject;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maskGameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maskGameObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// maskGameObject is assigned from a checked GameObject at index 2, just like
			// notifyIconTarget and mask.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.maskGameObject = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maskGameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hideIfNotNotified(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			bool ret = obj.hideIfNotNotified;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideIfNotNotified on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hideIfNotNotified(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// hideIfNotNotified takes a strict boolean from index 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.hideIfNotNotified = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index hideIfNotNotified on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			UnityEngine.GameObject ret = obj.mask;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// mask is a separate GameObject field from maskGameObject, and each has its own
			// accessor pair.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.mask = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isActived(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// isActived has no setter registered, so Lua can only read it.
			bool ret = obj.isActived;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isActived on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maskButton(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.UIFuncItem obj = (VelbeRex.CYTERIA.UI.UIFuncItem)o;
			// maskButton is typed as ButtonEx and is pushed with PushObject rather than
			// PushSealed.
			VelbeRex.CYTERIA.UI.ButtonEx ret = obj.maskButton;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maskButton on a nil value");
		}
	}
}

/*
 * Binds LinkImageText, a Text subclass, for Lua. Register lists one method and three properties,
 * and each wrapper turns stack slots into C# arguments and returns how many values it pushed.
 * asyncActionLoadImage and globalOnHrefClick are static, so their accessors read no object and a
 * value set from any script is shared by every instance. onHrefClick belongs to a single instance.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_LinkImageTextWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.LinkImageText), typeof(UnityEngine.UI.Text), null);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("asyncActionLoadImage", get_asyncActionLoadImage, set_asyncActionLoadImage);
		L.RegVar("globalOnHrefClick", get_globalOnHrefClick, set_globalOnHrefClick);
		L.RegVar("onHrefClick", get_onHrefClick, set_onHrefClick);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required, the component and the PointerEventData, so
			// Lua must use colon syntax or pass the object first.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.LinkImageText obj = (VelbeRex.CYTERIA.UI.LinkImageText)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LinkImageText>(L, 1);
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerClick(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_asyncActionLoadImage(IntPtr L)
	{
		try
		{
			// The cast to Delegate selects the delegate overload of ToLua.Push for this static
			// callback.
			ToLua.Push(L, (Delegate)VelbeRex.CYTERIA.UI.LinkImageText.asyncActionLoadImage);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_asyncActionLoadImage(IntPtr L)
	{
		try
		{
			// The value in slot 2 is converted to Action<Image, string>, and plain assignment
			// replaces any earlier callback for all instances rather than adding to it.
			System.Action<UnityEngine.UI.Image, string> arg0 = (System.Action<UnityEngine.UI.Image, string>)ToLua.CheckDelegate<System.Action<UnityEngine.UI.Image, string>>(L, 2);
			VelbeRex.CYTERIA.UI.LinkImageText.asyncActionLoadImage = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_globalOnHrefClick(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, VelbeRex.CYTERIA.UI.LinkImageText.globalOnHrefClick);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_globalOnHrefClick(IntPtr L)
	{
		try
		{
			// Slot 1 is never read because the field is static; the value in slot 2 is checked as
			// a HrefClickEvent before it is stored.
			VelbeRex.CYTERIA.UI.LinkImageText.HrefClickEvent arg0 = (VelbeRex.CYTERIA.UI.LinkImageText.HrefClickEvent)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LinkImageText.HrefClickEvent>(L, 2);
			VelbeRex.CYTERIA.UI.LinkImageText.globalOnHrefClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onHrefClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.LinkImageText obj = (VelbeRex.CYTERIA.UI.LinkImageText)o;
			VelbeRex.CYTERIA.UI.LinkImageText.HrefClickEvent ret = obj.onHrefClick;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onHrefClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onHrefClick(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.LinkImageText obj = (VelbeRex.CYTERIA.UI.LinkImageText)o;
			// Only this instance's event is replaced; globalOnHrefClick is a separate static field
			// and stays unchanged.
			VelbeRex.CYTERIA.UI.LinkImageText.HrefClickEvent arg0 = (VelbeRex.CYTERIA.UI.LinkImageText.HrefClickEvent)ToLua.CheckObject<VelbeRex.CYTERIA.UI.LinkImageText.HrefClickEvent>(L, 2);
			obj.onHrefClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onHrefClick on a nil value");
		}
	}
}

/*
 * Binds the scroll view flow component to Lua. Its methods set up, refresh, add, remove and look
 * up items, and queue and clear data. Each takes the component at stack index 1 plus at most one
 * further checked argument, then calls the C# method. Every field bound here is an instance field.
 * Its getter takes the component at index 1, and its setter also takes the new value at index 2. A
 * missing or wrong object at index 1 surfaces as a Lua error naming the field. The two callback
 * fields take Lua functions converted to C# delegates, so Lua code can supply the onInitItem and
 * onReclaimItem handlers.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_ScrollViewFlowWrap
{
	/// <summary>
	/// BeginClass names BaseMono as the base type. Every field in the list is paired with a setter,
	/// so unlike the other bindings nothing here is read-only from Lua.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The eight methods are registered first, then the twelve fields.
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.ScrollViewFlow), typeof(TordeZo.BaseMono), null);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("Refresh", Refresh);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("DelItem", DelItem);
		L.RegFunction("GetItem", GetItem);
		L.RegFunction("EnqueueData", EnqueueData);
		L.RegFunction("ClearData", ClearData);
		L.RegFunction("GetItemByDataIndex", GetItemByDataIndex);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("layout", get_layout, set_layout);
		L.RegVar("lineCount", get_lineCount, set_lineCount);
		L.RegVar("cellWidthSpace", get_cellWidthSpace, set_cellWidthSpace);
		L.RegVar("cellHeightSpace", get_cellHeightSpace, set_cellHeightSpace);
		L.RegVar("scrollStep", get_scrollStep, set_scrollStep);
		L.RegVar("scrollDuration", get_scrollDuration, set_scrollDuration);
		L.RegVar("renderSpeed", get_renderSpeed, set_renderSpeed);
		L.RegVar("scrollRect", get_scrollRect, set_scrollRect);
		L.RegVar("onInitItem", get_onInitItem, set_onInitItem);
		L.RegVar("onReclaimItem", get_onReclaimItem, set_onReclaimItem);
		L.RegVar("itemPrefab", get_itemPrefab, set_itemPrefab);
		L.RegVar("dataProvider", get_dataProvider, set_dataProvider);
		L.EndClass();
	}

	/// <summary>
	/// Like every callback here, it returns the number of values left on the Lua stack: 0 for void
	/// methods, 1 for lookups and getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			// Expects self only, so Lua must pass the component with a colon call.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewFlow>(L, 1);
			obj.Initialize();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Refresh(IntPtr L)
	{
		try
		{
			// Same self-only shape as Initialize. The binding imposes no call order between the
			// two.
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewFlow>(L, 1);
			obj.Refresh();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewFlow>(L, 1);
			// The index is truncated from the Lua number, so AddItem with 2.6 passes 2. The
			// binding does no range check on it.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewFlow>(L, 1);
			// Same truncating conversion as AddItem before DelItem is called.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DelItem(arg0);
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
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewFlow>(L, 1);
			// GetItem and GetItemByDataIndex both take one truncated int after self. They differ
			// only in which C# lookup they call.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewFlow.ScrollViewItem o = obj.GetItem(arg0);
			// The ScrollViewItem result is pushed as a wrapped object and returned as the single
			// value.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnqueueData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewFlow>(L, 1);
			// The data item must be an object CheckObject accepts as TordeZo.IData. It is checked
			// before EnqueueData sees it.
			TordeZo.IData arg0 = (TordeZo.IData)ToLua.CheckObject<TordeZo.IData>(L, 2);
			obj.EnqueueData(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ClearData takes no argument beyond the component itself.
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewFlow>(L, 1);
			obj.ClearData();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemByDataIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewFlow>(L, 1);
			// The int conversion matches GetItem, so a fractional Lua index is truncated toward
			// zero.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewFlow.ScrollViewItem o = obj.GetItemByDataIndex(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layout(IntPtr L)
	{
		// o lives outside the try so the catch can still hand it to toluaL_exception with the
		// layout-specific nil message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// ToObject does no type check, so a non-ScrollViewFlow value at index 1 fails here at
			// the cast and is reported through the catch.
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			VelbeRex.CYTERIA.UI.ScrollViewFlow.Layout ret = obj.layout;
			// Layout is an enum nested in ScrollViewFlow and goes out through the general Push
			// overload.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layout on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layout(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// The Layout value is read from index 2 through CheckObject and unboxed by the cast.
			VelbeRex.CYTERIA.UI.ScrollViewFlow.Layout arg0 = (VelbeRex.CYTERIA.UI.ScrollViewFlow.Layout)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewFlow.Layout>(L, 2);
			obj.layout = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layout on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lineCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// Instance int fields such as lineCount are pushed as Lua integers.
			int ret = obj.lineCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lineCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// The Lua number is truncated before storing, so 3.7 stores 3 in lineCount.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.lineCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lineCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellWidthSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// The float spacing is widened to a Lua number. The matching setter narrows it back.
			float ret = obj.cellWidthSpace;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellWidthSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellWidthSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// The double from Lua is narrowed to float before it replaces cellWidthSpace.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cellWidthSpace = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellWidthSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellHeightSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			float ret = obj.cellHeightSpace;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellHeightSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellHeightSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// Narrowed to float in the same way as cellWidthSpace.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cellHeightSpace = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cellHeightSpace on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollStep(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			int ret = obj.scrollStep;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollStep on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollStep(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// scrollStep is an int, so a fractional Lua value is truncated, as with lineCount.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.scrollStep = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollStep on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			float ret = obj.scrollDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollDuration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// scrollDuration is a float and goes through the same double-to-float narrowing as the
			// spacing fields.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.scrollDuration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollDuration on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			int ret = obj.renderSpeed;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index renderSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_renderSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// renderSpeed is an int, truncated from the Lua number: 5.5 stores 5.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.renderSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index renderSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			UnityEngine.UI.ScrollRect ret = obj.scrollRect;
			// The ScrollRect goes back to Lua as a wrapped reference to the component held in the
			// field.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// Type-checked at index 2, then stored in place of the current ScrollRect.
			UnityEngine.UI.ScrollRect arg0 = (UnityEngine.UI.ScrollRect)ToLua.CheckObject<UnityEngine.UI.ScrollRect>(L, 2);
			obj.scrollRect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onInitItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			System.Action<UnityEngine.GameObject, TordeZo.IData, int> ret = obj.onInitItem;
			// The cast to Delegate routes the value to the delegate overload of Push.
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onInitItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onInitItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// CheckDelegate turns the value at index 2 into an Action taking a GameObject, an
			// IData and an int. Assigning it replaces any previous handler rather than adding to
			// it.
			System.Action<UnityEngine.GameObject, TordeZo.IData, int> arg0 = (System.Action<UnityEngine.GameObject, TordeZo.IData, int>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, TordeZo.IData, int>>(L, 2);
			obj.onInitItem = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onInitItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onReclaimItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// This Action takes a GameObject and an int. Unlike onInitItem, it has no IData
			// parameter.
			System.Action<UnityEngine.GameObject, int> ret = obj.onReclaimItem;
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onReclaimItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onReclaimItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// Converted the same way as onInitItem but to the two-parameter Action. The assignment
			// also overwrites the stored handler.
			System.Action<UnityEngine.GameObject, int> arg0 = (System.Action<UnityEngine.GameObject, int>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, int>>(L, 2);
			obj.onReclaimItem = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onReclaimItem on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_itemPrefab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			UnityEngine.GameObject ret = obj.itemPrefab;
			// GameObject is a sealed type, so the sealed variant of Push is used for the prefab.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemPrefab on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_itemPrefab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// The GameObject from index 2 is type-checked and then stored as the prefab reference.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.itemPrefab = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemPrefab on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dataProvider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			VelbeRex.CYTERIA.UI.DataProvider ret = obj.dataProvider;
			// The DataProvider in the field is pushed as a wrapped object.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataProvider on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataProvider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewFlow obj = (VelbeRex.CYTERIA.UI.ScrollViewFlow)o;
			// Type-checked at index 2, then stored in place of the current provider.
			VelbeRex.CYTERIA.UI.DataProvider arg0 = (VelbeRex.CYTERIA.UI.DataProvider)ToLua.CheckObject<VelbeRex.CYTERIA.UI.DataProvider>(L, 2);
			obj.dataProvider = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataProvider on a nil value");
		}
	}
}

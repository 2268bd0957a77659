/*
 * Exposes the ScrollViewReused component to Lua: Register adds it to a LuaState as a class whose
 * base is TordeZo.BaseMono and binds each Lua-visible name to one of the static callbacks below. A
 * Lua call reaches a callback with the target object in stack slot 1 and any argument or assigned
 * value in slot 2. The callback converts Lua numbers, booleans, vectors, objects and functions to
 * the C# types, forwards to the component, and pushes any result back. Each callback returns how
 * many values it left on the Lua stack and catches C# exceptions so they surface in Lua as Lua
 * errors. Register must run against a state before Lua code there can use any of these names.
 */
using System;
using LuaInterface;

/// <summary>
/// Static-only binding class with no fields, so the same callbacks serve every ScrollViewReused
/// instance that Lua touches.
/// </summary>
public class VelbeRex_CYTERIA_UI_ScrollViewReusedWrap
{
	/// <summary>
	/// Builds the Lua class in one BeginClass/EndClass bracket; every RegFunction and RegVar call
	/// must sit between the two, because they add entries to whichever class is currently open.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing BaseMono as the base type links this class to the base class binding for members
		// not registered here; the null name argument leaves the Lua-side name to be taken from
		// the type itself.
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.ScrollViewReused), typeof(TordeZo.BaseMono), null);
		// Each RegFunction pairs the string Lua code writes, as in view:Scroll(3), with a static
		// callback; renaming the C# method leaves the Lua API unchanged, but changing the string
		// breaks every Lua caller that uses the old name.
		L.RegFunction("Scroll", Scroll);
		L.RegFunction("ScrollTo", ScrollTo);
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("Refresh", Refresh);
		L.RegFunction("SetPosition", SetPosition);
		L.RegFunction("AddItem", AddItem);
		L.RegFunction("UpdateItem", UpdateItem);
		L.RegFunction("DelItem", DelItem);
		L.RegFunction("GetItem", GetItem);
		L.RegFunction("GetItemByDataIndex", GetItemByDataIndex);
		L.RegFunction("GetLocalPositionByIndex", GetLocalPositionByIndex);
		// __tostring is a metamethod, so tostring(view) or print(view) in Lua goes through
		// ToLua.op_ToString rather than through a method on the component.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar registers a property-style field: reading view.layout runs the getter, and
		// assigning view.layout = x runs the setter with the object in slot 1 and the new value in
		// slot 2.
		L.RegVar("layout", get_layout, set_layout);
		L.RegVar("paddingLeft", get_paddingLeft, set_paddingLeft);
		L.RegVar("paddingRight", get_paddingRight, set_paddingRight);
		L.RegVar("paddingTop", get_paddingTop, set_paddingTop);
		L.RegVar("paddingBottom", get_paddingBottom, set_paddingBottom);
		L.RegVar("controlChildSize", get_controlChildSize, set_controlChildSize);
		L.RegVar("childWidthSpace", get_childWidthSpace, set_childWidthSpace);
		L.RegVar("childHeightSpace", get_childHeightSpace, set_childHeightSpace);
		L.RegVar("forceChildWidth", get_forceChildWidth, set_forceChildWidth);
		L.RegVar("forceChildHeight", get_forceChildHeight, set_forceChildHeight);
		L.RegVar("maxPerLine", get_maxPerLine, set_maxPerLine);
		L.RegVar("minLineCount", get_minLineCount, set_minLineCount);
		L.RegVar("maxLineCount", get_maxLineCount, set_maxLineCount);
		L.RegVar("enableScale", get_enableScale, set_enableScale);
		L.RegVar("updateSiblingIndex", get_updateSiblingIndex, set_updateSiblingIndex);
		L.RegVar("scalePivot", get_scalePivot, set_scalePivot);
		L.RegVar("minScale", get_minScale, set_minScale);
		L.RegVar("maxScale", get_maxScale, set_maxScale);
		L.RegVar("minAlpha", get_minAlpha, set_minAlpha);
		L.RegVar("maxAlpha", get_maxAlpha, set_maxAlpha);
		L.RegVar("scrollRect", get_scrollRect, set_scrollRect);
		L.RegVar("backwardButton", get_backwardButton, set_backwardButton);
		L.RegVar("forwardButton", get_forwardButton, set_forwardButton);
		L.RegVar("scrollStep", get_scrollStep, set_scrollStep);
		L.RegVar("scrollDuration", get_scrollDuration, set_scrollDuration);
		L.RegVar("renderSpeed", get_renderSpeed, set_renderSpeed);
		// Both callback fields take Lua functions through CheckDelegate in their setters; an
		// assignment replaces whatever delegate was stored, it does not add a second handler.
		L.RegVar("onInitItem", get_onInitItem, set_onInitItem);
		L.RegVar("onReclaimItem", get_onReclaimItem, set_onReclaimItem);
		L.RegVar("itemPrefab", get_itemPrefab, set_itemPrefab);
		L.RegVar("dataProvider", get_dataProvider, set_dataProvider);
		// Closes the class; a registration placed after this line would not attach to
		// ScrollViewReused.
		L.EndClass();
	}

	/// <summary>
	/// Handles view:Scroll(n). Lua's colon syntax passes view as argument 1, which is why two
	/// arguments are required; view.Scroll(n) with a dot supplies only one and fails the count
	/// check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Scroll(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error when the count is not exactly 2, so extra trailing
			// arguments are rejected, not ignored.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject verifies that slot 1 holds a ScrollViewReused before the cast, so a
			// wrong self value fails here with a type error instead of deeper inside the call.
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			// luaL_checknumber errors on a non-number and yields a double; the int cast truncates
			// toward zero, so 2.9 arrives as 2 and -1.7 as -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Scroll(arg0);
			// Returning 0 tells Lua that nothing was pushed, so the Lua call evaluates to no
			// values.
			return 0;
		}
		catch (Exception e)
		{
			// An exception must not unwind through the native Lua frames that called this
			// callback, so toluaL_exception turns it into a Lua error raised in the calling Lua
			// code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same argument handling as Scroll, with the integer passed to ScrollTo instead; a fractional
	/// index such as 4.5 reaches the component as 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScrollTo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ScrollTo(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the object itself, so the required count is 1; view:Initialize(x) fails the count
	/// check even though x would go unused.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			obj.Initialize();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A zero-argument call like Initialize; any extra Lua argument is an error rather than being
	/// dropped.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Refresh(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			obj.Refresh();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads slot 2 through StackTraits&lt;Vector2&gt;.Check, which converts the Lua-side vector
	/// value and raises an error when slot 2 cannot be read as a Vector2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			UnityEngine.Vector2 arg0 = StackTraits<UnityEngine.Vector2>.Check(L, 2);
			obj.SetPosition(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards the truncated integer to AddItem; the wrapper does no range check, so any rule
	/// about valid indices is enforced only by the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.AddItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Identical stack handling to AddItem with UpdateItem as the target; passing 3.0 or 3.99 from
	/// Lua both update index 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as AddItem and UpdateItem; the integer goes to DelItem after truncation, so -0.5
	/// becomes 0 and names the first index, not a negative one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DelItem(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns one value, the ScrollViewItem from GetItem, which PushObject wraps for Lua; hence
	/// the return of 1 rather than 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewReused.ScrollViewItem o = obj.GetItem(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Differs from GetItem only in which component method resolves the item; both take one integer
	/// and push the ScrollViewItem result in the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemByDataIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewReused.ScrollViewItem o = obj.GetItemByDataIndex(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the position through the Vector3 stack conversion rather than PushObject, so Lua
	/// receives the vector in its Lua-side form.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalPositionByIndex(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Vector3 o = obj.GetLocalPositionByIndex(arg0);
			StackTraits<UnityEngine.Vector3>.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters call neither CheckArgsCount nor CheckObject: ToObject reads slot 1 without a type
	/// check, the cast turns a nil slot into a null obj, and reading the field then throws into the
	/// catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_layout(IntPtr L)
	{
		// o is declared outside the try so the catch can hand it, still null when slot 1 was nil,
		// to the exception helper along with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			VelbeRex.CYTERIA.UI.ScrollViewReused.Layout ret = obj.layout;
			// The Push overload is picked at compile time from the static type of ret, which is
			// the nested Layout type here.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layout on a nil value");
		}
	}

	/// <summary>
	/// Setters read the new value from slot 2; CheckObject&lt;Layout&gt; raises an error when that
	/// value is not a Layout, so a mistyped assignment does not reach the field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_layout(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			VelbeRex.CYTERIA.UI.ScrollViewReused.Layout arg0 = (VelbeRex.CYTERIA.UI.ScrollViewReused.Layout)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ScrollViewReused.Layout>(L, 2);
			obj.layout = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index layout on a nil value");
		}
	}

	/// <summary>
	/// Float fields are pushed with lua_pushnumber, which widens the float to a Lua number; a
	/// stored 0.1f therefore reads back in Lua as 0.100000001..., not exactly 0.1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_paddingLeft(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.paddingLeft;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paddingLeft on a nil value");
		}
	}

	/// <summary>
	/// The double from luaL_checknumber is narrowed to float before storing; a padding of 12.5
	/// survives exactly, while 0.1 is rounded to the nearest float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_paddingLeft(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.paddingLeft = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paddingLeft on a nil value");
		}
	}

	/// <summary>
	/// Same float round trip as paddingLeft: the value read here is the float widened to a double,
	/// not the exact number last assigned from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_paddingRight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.paddingRight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paddingRight on a nil value");
		}
	}

	/// <summary>
	/// Narrows to float on assignment like the other padding setters; each setter writes only its
	/// own side, so the four paddings are independent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_paddingRight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.paddingRight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paddingRight on a nil value");
		}
	}

	/// <summary>
	/// Float getter; a nil self produces the paddingTop-specific message from the catch below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_paddingTop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.paddingTop;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paddingTop on a nil value");
		}
	}

	/// <summary>
	/// Narrowing setter for paddingTop; a string such as "5" in slot 2 goes through
	/// luaL_checknumber, which decides whether it is accepted as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_paddingTop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.paddingTop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paddingTop on a nil value");
		}
	}

	/// <summary>
	/// Float getter for the last of the four paddings, pushed as a Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_paddingBottom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.paddingBottom;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paddingBottom on a nil value");
		}
	}

	/// <summary>
	/// Narrowing setter; a non-number raises the error from luaL_checknumber, which the catch
	/// reports with the paddingBottom message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_paddingBottom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.paddingBottom = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index paddingBottom on a nil value");
		}
	}

	/// <summary>
	/// Bool fields cross as Lua booleans via lua_pushboolean, so Lua sees true or false, never 1 or
	/// 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_controlChildSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			bool ret = obj.controlChildSize;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index controlChildSize on a nil value");
		}
	}

	/// <summary>
	/// luaL_checkboolean requires an actual Lua boolean in slot 2 rather than testing truthiness,
	/// so assigning nil or 0 raises an error instead of quietly meaning false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_controlChildSize(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.controlChildSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index controlChildSize on a nil value");
		}
	}

	/// <summary>
	/// Float getter; childWidthSpace and childHeightSpace are separate fields with their own
	/// accessors.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childWidthSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.childWidthSpace;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index childWidthSpace on a nil value");
		}
	}

	/// <summary>
	/// The assigned spacing is narrowed to float; the wrapper applies no sign check, so a negative
	/// spacing reaches the field unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childWidthSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.childWidthSpace = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index childWidthSpace on a nil value");
		}
	}

	/// <summary>
	/// Float getter for the height-direction spacing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childHeightSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.childHeightSpace;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index childHeightSpace on a nil value");
		}
	}

	/// <summary>
	/// Setter matching childWidthSpace, with the same double-to-float narrowing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_childHeightSpace(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.childHeightSpace = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index childHeightSpace on a nil value");
		}
	}

	/// <summary>
	/// forceChildWidth is a float field, not a bool, so Lua must assign a number; assigning true
	/// fails in luaL_checknumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_forceChildWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.forceChildWidth;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forceChildWidth on a nil value");
		}
	}

	/// <summary>
	/// Narrows the Lua number to float; as with the other setters, the previous value is
	/// overwritten without being returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_forceChildWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.forceChildWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forceChildWidth on a nil value");
		}
	}

	/// <summary>
	/// Float getter, same conversion as forceChildWidth.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_forceChildHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.forceChildHeight;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forceChildHeight on a nil value");
		}
	}

	/// <summary>
	/// Setter for the height counterpart; a non-number in slot 2 raises the error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_forceChildHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.forceChildHeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forceChildHeight on a nil value");
		}
	}

	/// <summary>
	/// Int fields are pushed with lua_pushinteger, so Lua receives the stored whole number
	/// unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxPerLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			int ret = obj.maxPerLine;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxPerLine on a nil value");
		}
	}

	/// <summary>
	/// Assigning 2.5 from Lua stores 2: fractions are truncated, not rejected, and the wrapper sets
	/// no lower bound, so 0 or a negative count reaches the field as given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxPerLine(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxPerLine = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxPerLine on a nil value");
		}
	}

	/// <summary>
	/// Int getter for minLineCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minLineCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			int ret = obj.minLineCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minLineCount on a nil value");
		}
	}

	/// <summary>
	/// Each setter writes only its own field, so the wrapper does not compare minLineCount with
	/// maxLineCount when either is assigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minLineCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.minLineCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minLineCount on a nil value");
		}
	}

	/// <summary>
	/// Int getter, pushed with lua_pushinteger like maxPerLine.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxLineCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			int ret = obj.maxLineCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxLineCount on a nil value");
		}
	}

	/// <summary>
	/// Truncating int setter; 7.9 from Lua is stored as 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxLineCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxLineCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxLineCount on a nil value");
		}
	}

	/// <summary>
	/// Bool getter pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enableScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			bool ret = obj.enableScale;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableScale on a nil value");
		}
	}

	/// <summary>
	/// Requires a Lua boolean in slot 2, the same strict check as controlChildSize.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enableScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.enableScale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index enableScale on a nil value");
		}
	}

	/// <summary>
	/// Bool getter for updateSiblingIndex.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_updateSiblingIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			bool ret = obj.updateSiblingIndex;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index updateSiblingIndex on a nil value");
		}
	}

	/// <summary>
	/// Strict boolean setter; only true or false are accepted from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_updateSiblingIndex(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.updateSiblingIndex = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index updateSiblingIndex on a nil value");
		}
	}

	/// <summary>
	/// scalePivot is a float, read back through the same float-to-double widening as the padding
	/// fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scalePivot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.scalePivot;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scalePivot on a nil value");
		}
	}

	/// <summary>
	/// Narrowing float setter; the wrapper does not clamp, so any number Lua passes is stored after
	/// rounding to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scalePivot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.scalePivot = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scalePivot on a nil value");
		}
	}

	/// <summary>
	/// Float getter for minScale.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.minScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minScale on a nil value");
		}
	}

	/// <summary>
	/// minScale and maxScale are written independently; no check here keeps one below the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.minScale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minScale on a nil value");
		}
	}

	/// <summary>
	/// Float getter for maxScale.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.maxScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxScale on a nil value");
		}
	}

	/// <summary>
	/// Narrowing float setter for maxScale.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.maxScale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxScale on a nil value");
		}
	}

	/// <summary>
	/// Float getter; an alpha of 0.5 reads back exactly because 0.5 is representable as a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_minAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.minAlpha;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minAlpha on a nil value");
		}
	}

	/// <summary>
	/// The wrapper stores the number without limiting it to any range; out-of-range values reach
	/// the field as given after float rounding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_minAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.minAlpha = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index minAlpha on a nil value");
		}
	}

	/// <summary>
	/// Float getter for maxAlpha.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.maxAlpha;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxAlpha on a nil value");
		}
	}

	/// <summary>
	/// Narrowing float setter for maxAlpha, independent of minAlpha.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxAlpha(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.maxAlpha = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxAlpha on a nil value");
		}
	}

	/// <summary>
	/// Reference fields go out through PushObject, which wraps the C# object so Lua can call its
	/// own bound members.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			UnityEngine.UI.ScrollRect ret = obj.scrollRect;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}

	/// <summary>
	/// CheckObject&lt;ScrollRect&gt; enforces the type of the new value, so assigning a different
	/// component from Lua raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollRect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			UnityEngine.UI.ScrollRect arg0 = (UnityEngine.UI.ScrollRect)ToLua.CheckObject<UnityEngine.UI.ScrollRect>(L, 2);
			obj.scrollRect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollRect on a nil value");
		}
	}

	/// <summary>
	/// ButtonEx reference pushed with PushObject, like scrollRect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_backwardButton(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			VelbeRex.CYTERIA.UI.ButtonEx ret = obj.backwardButton;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index backwardButton on a nil value");
		}
	}

	/// <summary>
	/// Type-checked assignment; slot 2 must hold a ButtonEx.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_backwardButton(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			VelbeRex.CYTERIA.UI.ButtonEx arg0 = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 2);
			obj.backwardButton = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index backwardButton on a nil value");
		}
	}

	/// <summary>
	/// Pushes the forward ButtonEx reference for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_forwardButton(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			VelbeRex.CYTERIA.UI.ButtonEx ret = obj.forwardButton;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forwardButton on a nil value");
		}
	}

	/// <summary>
	/// Type-checked setter matching backwardButton.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_forwardButton(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			VelbeRex.CYTERIA.UI.ButtonEx arg0 = (VelbeRex.CYTERIA.UI.ButtonEx)ToLua.CheckObject<VelbeRex.CYTERIA.UI.ButtonEx>(L, 2);
			obj.forwardButton = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forwardButton on a nil value");
		}
	}

	/// <summary>
	/// scrollStep is an int, pushed with lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollStep(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			int ret = obj.scrollStep;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollStep on a nil value");
		}
	}

	/// <summary>
	/// Truncating setter; a step of 1.5 assigned from Lua is stored as 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollStep(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.scrollStep = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollStep on a nil value");
		}
	}

	/// <summary>
	/// scrollDuration is a float, so a value set as 0.3 reads back with float rounding.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scrollDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float ret = obj.scrollDuration;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollDuration on a nil value");
		}
	}

	/// <summary>
	/// Narrowing float setter; the wrapper accepts zero or negative durations without change.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scrollDuration(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.scrollDuration = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollDuration on a nil value");
		}
	}

	/// <summary>
	/// Int getter for renderSpeed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			int ret = obj.renderSpeed;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index renderSpeed on a nil value");
		}
	}

	/// <summary>
	/// renderSpeed is an int, so 1.5 from Lua becomes 1 and 0.9 becomes 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_renderSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.renderSpeed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index renderSpeed on a nil value");
		}
	}

	/// <summary>
	/// The cast to Delegate selects the delegate overload of ToLua.Push for the stored Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onInitItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			System.Action<UnityEngine.GameObject, TordeZo.IData, int> ret = obj.onInitItem;
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onInitItem on a nil value");
		}
	}

	/// <summary>
	/// CheckDelegate turns the Lua function in slot 2 into an Action&lt;GameObject, IData, int&gt;;
	/// when the component invokes it, the Lua function receives the GameObject, the IData and the
	/// int in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onInitItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			System.Action<UnityEngine.GameObject, TordeZo.IData, int> arg0 = (System.Action<UnityEngine.GameObject, TordeZo.IData, int>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, TordeZo.IData, int>>(L, 2);
			obj.onInitItem = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onInitItem on a nil value");
		}
	}

	/// <summary>
	/// Same delegate push as onInitItem.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onReclaimItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			System.Action<UnityEngine.GameObject, TordeZo.IData, int> ret = obj.onReclaimItem;
			ToLua.Push(L, (Delegate)ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onReclaimItem on a nil value");
		}
	}

	/// <summary>
	/// Same signature as onInitItem, so a single Lua function can be assigned to both fields and
	/// tell the cases apart only by which field called it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onReclaimItem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			System.Action<UnityEngine.GameObject, TordeZo.IData, int> arg0 = (System.Action<UnityEngine.GameObject, TordeZo.IData, int>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject, TordeZo.IData, int>>(L, 2);
			obj.onReclaimItem = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onReclaimItem on a nil value");
		}
	}

	/// <summary>
	/// PushSealed is used because GameObject is a sealed class, so its Lua type follows from the
	/// static type without a runtime subtype lookup.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_itemPrefab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			UnityEngine.GameObject ret = obj.itemPrefab;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemPrefab on a nil value");
		}
	}

	/// <summary>
	/// Requires a GameObject in slot 2; a component on the prefab, such as its Transform, is a
	/// different type and fails the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_itemPrefab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject<UnityEngine.GameObject>(L, 2);
			obj.itemPrefab = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index itemPrefab on a nil value");
		}
	}

	/// <summary>
	/// DataProvider goes out as a wrapped object through PushObject, like the button and scroll
	/// rect fields.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dataProvider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
			VelbeRex.CYTERIA.UI.DataProvider ret = obj.dataProvider;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dataProvider on a nil value");
		}
	}

	/// <summary>
	/// Only swaps the provider reference; the wrapper calls neither Refresh nor Initialize, so any
	/// rebuild of the list must be requested by a separate call from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dataProvider(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.ScrollViewReused obj = (VelbeRex.CYTERIA.UI.ScrollViewReused)o;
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

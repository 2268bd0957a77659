/*
 * Binds the sprite text type to Lua with the UI Text type as its base, adding SetSpriteGraphic and
 * Refresh. Each callback checks the exact argument count and the argument types before calling
 * through, and pushes nothing back.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_SpriteTextWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.SpriteText), typeof(UnityEngine.UI.Text), null);
		L.RegFunction("SetSpriteGraphic", SetSpriteGraphic);
		L.RegFunction("Refresh", Refresh);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSpriteGraphic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.SpriteText obj = (VelbeRex.CYTERIA.UI.SpriteText)ToLua.CheckObject<VelbeRex.CYTERIA.UI.SpriteText>(L, 1);
			// Index 2 must already be a SpriteGraphic object. CheckObject raises a Lua error
			// otherwise, so the C# method is not called with a value of the wrong type.
			VelbeRex.CYTERIA.UI.SpriteGraphic arg0 = (VelbeRex.CYTERIA.UI.SpriteGraphic)ToLua.CheckObject<VelbeRex.CYTERIA.UI.SpriteGraphic>(L, 2);
			obj.SetSpriteGraphic(arg0);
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
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.UI.SpriteText obj = (VelbeRex.CYTERIA.UI.SpriteText)ToLua.CheckObject<VelbeRex.CYTERIA.UI.SpriteText>(L, 1);
			obj.Refresh();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

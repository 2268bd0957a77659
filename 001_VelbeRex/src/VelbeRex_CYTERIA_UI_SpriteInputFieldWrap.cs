/*
 * Registers the sprite input field type for Lua with the UI InputField type as its base, adding
 * only string conversion and a read-only spriteText field. The getter pushes that field, or raises
 * an "attempt to index" error when the receiver is nil.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_SpriteInputFieldWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.SpriteInputField), typeof(UnityEngine.UI.InputField), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("spriteText", get_spriteText, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spriteText(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.SpriteInputField obj = (VelbeRex.CYTERIA.UI.SpriteInputField)o;
			VelbeRex.CYTERIA.UI.SpriteText ret = obj.spriteText;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteText on a nil value");
		}
	}
}

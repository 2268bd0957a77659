/*
 * Registers GameSoundSource with Lua under its SoundSource parent, adding only tostring support of
 * its own.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_GameSoundSourceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.GameSoundSource), typeof(VelbeRex.CYTERIA.SoundSource), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}
}

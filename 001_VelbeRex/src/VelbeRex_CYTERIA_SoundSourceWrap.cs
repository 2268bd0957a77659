/*
 * Lets Lua scripts play and stop a VelbeRex.CYTERIA.SoundSource, the object that SoundManager's
 * Play returns, through ToLua. Register names TordeZo.BaseMono as the base type and binds Play and
 * Stop. It also adds two read-only values: the static OnComplete string and the instance's
 * audioSource. Play picks its overload from the stack size, which includes the self value.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_SoundSourceWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.SoundSource), typeof(TordeZo.BaseMono), null);
		L.RegFunction("Play", Play);
		L.RegFunction("Stop", Stop);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("OnComplete", get_OnComplete, null);
		L.RegVar("audioSource", get_audioSource, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Count 1 is self only and calls the parameterless Play.
			if (count == 1)
			{
				VelbeRex.CYTERIA.SoundSource obj = (VelbeRex.CYTERIA.SoundSource)ToLua.CheckObject<VelbeRex.CYTERIA.SoundSource>(L, 1);
				obj.Play();
				return 0;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.SoundSource obj = (VelbeRex.CYTERIA.SoundSource)ToLua.CheckObject<VelbeRex.CYTERIA.SoundSource>(L, 1);
				UnityEngine.AudioClip arg0 = (UnityEngine.AudioClip)ToLua.CheckObject<UnityEngine.AudioClip>(L, 2);
				// With only a clip, the float argument defaults to 1, so src:Play(clip) behaves
				// like src:Play(clip, 1).
				obj.Play(arg0, (float)(1));
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.SoundSource obj = (VelbeRex.CYTERIA.SoundSource)ToLua.CheckObject<VelbeRex.CYTERIA.SoundSource>(L, 1);
				UnityEngine.AudioClip arg0 = (UnityEngine.AudioClip)ToLua.CheckObject<UnityEngine.AudioClip>(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.Play(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, such as self plus three values, raises this Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.SoundSource.Play");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.SoundSource obj = (VelbeRex.CYTERIA.SoundSource)ToLua.CheckObject<VelbeRex.CYTERIA.SoundSource>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnComplete(IntPtr L)
	{
		try
		{
			// OnComplete is a static string, so no self is read and Lua cannot assign it.
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.SoundSource.OnComplete);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_audioSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.SoundSource obj = (VelbeRex.CYTERIA.SoundSource)o;
			// AudioSource is sealed, so it is pushed with PushSealed.
			UnityEngine.AudioSource ret = obj.audioSource;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index audioSource on a nil value");
		}
	}
}

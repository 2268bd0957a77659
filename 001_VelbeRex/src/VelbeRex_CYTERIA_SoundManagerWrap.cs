/*
 * Binds VelbeRex.CYTERIA.SoundManager to Lua so scripts can query and drive background sound and
 * sound effects. Register gives the class TordeZo.ManagerMono<SoundManager> as its base, binds
 * eleven methods plus __tostring, and registers five values through RegVar, where a null setter
 * leaves a value read-only from Lua. Methods with optional parameters pick an overload from
 * lua_gettop, the full stack size including self, while fixed-arity methods rely on
 * CheckArgsCount. Property accessors read self with ToObject and hand it to toluaL_exception
 * together with a fixed message naming the member.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_SoundManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.SoundManager), typeof(TordeZo.ManagerMono<VelbeRex.CYTERIA.SoundManager>), null);
		L.RegFunction("IsPlaying", IsPlaying);
		L.RegFunction("GetLastBackSound", GetLastBackSound);
		L.RegFunction("LoadAudioClip", LoadAudioClip);
		L.RegFunction("CanPlayBackSound", CanPlayBackSound);
		L.RegFunction("CanPlaySoundEffect", CanPlaySoundEffect);
		L.RegFunction("PlayBackSound", PlayBackSound);
		L.RegFunction("StopBackSound", StopBackSound);
		L.RegFunction("PauseBackSound", PauseBackSound);
		L.RegFunction("Play", Play);
		L.RegFunction("PlayAudioClip", PlayAudioClip);
		L.RegFunction("PlayAtPoint", PlayAtPoint);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// OneShotAudioName is read from the type itself and its setter is null, so Lua can read it
		// but not assign it.
		L.RegVar("OneShotAudioName", get_OneShotAudioName, null);
		// Both prefs keys have setters, so Lua can replace the key strings held by the manager
		// instance.
		L.RegVar("prefsKeyForBackground", get_prefsKeyForBackground, set_prefsKeyForBackground);
		L.RegVar("prefsKeyForSoundEffect", get_prefsKeyForSoundEffect, set_prefsKeyForSoundEffect);
		// Audio is read-only from Lua; Volume below is read-write.
		L.RegVar("Audio", get_Audio, null);
		L.RegVar("Volume", get_Volume, set_Volume);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsPlaying(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
			bool o = obj.IsPlaying();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastBackSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
			string o = obj.GetLastBackSound();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAudioClip(IntPtr L)
	{
		try
		{
			// lua_gettop counts self, so sm:LoadAudioClip("x") gives 2 and a null callback, while
			// sm:LoadAudioClip("x", fn) gives 3.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.LoadAudioClip(arg0, null);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// CheckDelegate turns the Lua function in slot 3 into an Action<AudioClip>; a
				// value it cannot convert raises a Lua error.
				System.Action<UnityEngine.AudioClip> arg1 = (System.Action<UnityEngine.AudioClip>)ToLua.CheckDelegate<System.Action<UnityEngine.AudioClip>>(L, 3);
				obj.LoadAudioClip(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, such as a bare sm.LoadAudioClip() with 0 values, ends in this
				// Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.SoundManager.LoadAudioClip");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanPlayBackSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
			// CanPlayBackSound and CanPlaySoundEffect each take only self and return one boolean
			// to Lua.
			bool o = obj.CanPlayBackSound();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanPlaySoundEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
			bool o = obj.CanPlaySoundEffect();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayBackSound(IntPtr L)
	{
		try
		{
			// Three forms by stack size: 1 is self only, 2 adds a name, 3 adds a name and a
			// number, so sm:PlayBackSound("x", 0.5) reaches the third branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
				obj.PlayBackSound();
				return 0;
			}
			else if (count == 2)
			{
				VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.PlayBackSound(arg0);
				return 0;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// The Lua number is narrowed from double to float for the overload that takes a
				// float.
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				obj.PlayBackSound(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.SoundManager.PlayBackSound");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopBackSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
			obj.StopBackSound();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseBackSound(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
			obj.PauseBackSound();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			// Two forms: 2 plays by name with no callback, and 3 adds an Action callback read from
			// slot 3.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				VelbeRex.CYTERIA.SoundSource o = obj.Play(arg0, null);
				// The SoundSource result is pushed as an object, so Lua can call the Play and Stop
				// bound for SoundSource on it.
				ToLua.PushObject(L, o);
				return 1;
			}
			else if (count == 3)
			{
				VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Action arg1 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				VelbeRex.CYTERIA.SoundSource o = obj.Play(arg0, arg1);
				ToLua.PushObject(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.SoundManager.Play");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAudioClip(IntPtr L)
	{
		try
		{
			// Exactly four values are required: self, a SoundSource, an AudioClip and a callback,
			// which here cannot be left out as it can in Play.
			ToLua.CheckArgsCount(L, 4);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
			VelbeRex.CYTERIA.SoundSource arg0 = (VelbeRex.CYTERIA.SoundSource)ToLua.CheckObject<VelbeRex.CYTERIA.SoundSource>(L, 2);
			UnityEngine.AudioClip arg1 = (UnityEngine.AudioClip)ToLua.CheckObject<UnityEngine.AudioClip>(L, 3);
			System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
			obj.PlayAudioClip(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAtPoint(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)ToLua.CheckObject<VelbeRex.CYTERIA.SoundManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Vector3 is a value type read through StackTraits; a Lua value that cannot be read as
			// one raises a Lua error.
			UnityEngine.Vector3 arg1 = StackTraits<UnityEngine.Vector3>.Check(L, 3);
			obj.PlayAtPoint(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OneShotAudioName(IntPtr L)
	{
		try
		{
			// No self is read from the stack because the value is static.
			LuaDLL.lua_pushstring(L, VelbeRex.CYTERIA.SoundManager.OneShotAudioName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_prefsKeyForBackground(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check; a self of the wrong type fails at the cast below, and
			// that exception is caught.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)o;
			string ret = obj.prefsKeyForBackground;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The self value and the fixed message go to toluaL_exception so the error can name
			// the member when self is nil.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefsKeyForBackground on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_prefsKeyForBackground(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)o;
			// The new key must be a Lua string; CheckString raises a Lua error otherwise.
			string arg0 = ToLua.CheckString(L, 2);
			obj.prefsKeyForBackground = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefsKeyForBackground on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_prefsKeyForSoundEffect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)o;
			string ret = obj.prefsKeyForSoundEffect;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefsKeyForSoundEffect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_prefsKeyForSoundEffect(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.prefsKeyForSoundEffect = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefsKeyForSoundEffect on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Audio(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)o;
			UnityEngine.AudioSource ret = obj.Audio;
			// AudioSource is a sealed Unity type, so it is pushed with PushSealed.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Audio on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Volume(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)o;
			float ret = obj.Volume;
			// The float widens to a double Lua number, so a stored 0.3f shows in Lua as
			// 0.30000001192092896.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Volume on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Volume(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.SoundManager obj = (VelbeRex.CYTERIA.SoundManager)o;
			// The Lua number is narrowed to float, so precision beyond about seven significant
			// digits is lost before Volume is set.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Volume = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Volume on a nil value");
		}
	}
}

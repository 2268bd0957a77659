/*
 * Binds the MovieClip component for Lua. Register declares three playback methods and nine
 * properties, seven of them writable and two read-only. The method wrappers check self with
 * CheckObject and read frame numbers as truncated ints. The property accessors read self from slot
 * 1 with ToObject and report a wrong or missing object through the catch. Play is the only
 * overloaded method and picks its C# overload by the number of stack values.
 */
using System;
using LuaInterface;

public class VelbeRex_CYTERIA_UI_MovieClipWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.MovieClip), typeof(TordeZo.BaseMono), null);
		L.RegFunction("Play", Play);
		L.RegFunction("GotoAndPlay", GotoAndPlay);
		L.RegFunction("GotoAndStop", GotoAndStop);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("loop", get_loop, set_loop);
		L.RegVar("spriteAsset", get_spriteAsset, set_spriteAsset);
		L.RegVar("graphic", get_graphic, set_graphic);
		L.RegVar("startFrame", get_startFrame, set_startFrame);
		L.RegVar("endFrame", get_endFrame, set_endFrame);
		L.RegVar("autoPlay", get_autoPlay, set_autoPlay);
		L.RegVar("frameRate", get_frameRate, set_frameRate);
		L.RegVar("isPlaying", get_isPlaying, null);
		L.RegVar("currentFrame", get_currentFrame, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		try
		{
			// The count includes self: 1 means Play() and 3 means Play(int, int). A count of 2 or
			// 4 ends in a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// With only self on the stack, the parameterless Play overload runs.
				VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)ToLua.CheckObject<VelbeRex.CYTERIA.UI.MovieClip>(L, 1);
				obj.Play();
				return 0;
			}
			else if (count == 3)
			{
				// Example: clip:Play(5, 20) puts clip, 5 and 20 on the stack, so count is 3 and
				// obj.Play(5, 20) is called.
				VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)ToLua.CheckObject<VelbeRex.CYTERIA.UI.MovieClip>(L, 1);
				// Both numbers are cast to int and truncated toward zero, so 5.8 becomes 5.
				int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
				obj.Play(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.UI.MovieClip.Play");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GotoAndPlay(IntPtr L)
	{
		try
		{
			// Unlike Play, this accepts only self plus one frame number.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)ToLua.CheckObject<VelbeRex.CYTERIA.UI.MovieClip>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.GotoAndPlay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GotoAndStop(IntPtr L)
	{
		try
		{
			// This needs the same two values as GotoAndPlay and differs only in the C# method it
			// calls.
			ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)ToLua.CheckObject<VelbeRex.CYTERIA.UI.MovieClip>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.GotoAndStop(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loop(IntPtr L)
	{
		object o = null;

		try
		{
			// ToObject does no type check, so the cast on the next line is what rejects a slot 1
			// value that is not a MovieClip.
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			bool ret = obj.loop;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			// luaL_checkboolean reads slot 2 as a boolean and raises a Lua error otherwise, so a
			// number or nil is rejected rather than converted.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.loop = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loop on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spriteAsset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			VelbeRex.CYTERIA.UI.SpriteAsset ret = obj.spriteAsset;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteAsset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spriteAsset(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			// The new SpriteAsset in slot 2 is type-checked before assignment. The wrapper does
			// not restart or reset playback itself.
			VelbeRex.CYTERIA.UI.SpriteAsset arg0 = (VelbeRex.CYTERIA.UI.SpriteAsset)ToLua.CheckObject<VelbeRex.CYTERIA.UI.SpriteAsset>(L, 2);
			obj.spriteAsset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spriteAsset on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_graphic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			UnityEngine.UI.Image ret = obj.graphic;
			// The Image is pushed as a reference, so Lua calls on it act on the same component
			// stored in graphic.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index graphic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_graphic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			// Slot 2 has to pass the Image type check before it replaces graphic.
			UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)ToLua.CheckObject<UnityEngine.UI.Image>(L, 2);
			obj.graphic = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index graphic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startFrame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			// Frame numbers are pushed with lua_pushinteger, so Lua sees them as integer values.
			int ret = obj.startFrame;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startFrame on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startFrame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			// Frame bounds are stored as truncated ints. The wrapper does not compare startFrame
			// with endFrame, so Lua can set any pair.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.startFrame = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startFrame on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endFrame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			int ret = obj.endFrame;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endFrame on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endFrame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			// As with startFrame, a value such as 12.9 is stored as 12.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.endFrame = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index endFrame on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoPlay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			bool ret = obj.autoPlay;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoPlay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoPlay(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			// autoPlay uses the same boolean check as loop.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.autoPlay = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoPlay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_frameRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			int ret = obj.frameRate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frameRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_frameRate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			// frameRate is an int, so a Lua value of 29.97 is stored as 29.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.frameRate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frameRate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPlaying(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			// This is read-only from Lua and gives the clip's state at the moment of the call.
			bool ret = obj.isPlaying;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPlaying on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentFrame(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.MovieClip obj = (VelbeRex.CYTERIA.UI.MovieClip)o;
			// currentFrame has no setter, so Lua changes the frame through Play, GotoAndPlay or
			// GotoAndStop rather than by assignment.
			int ret = obj.currentFrame;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentFrame on a nil value");
		}
	}
}

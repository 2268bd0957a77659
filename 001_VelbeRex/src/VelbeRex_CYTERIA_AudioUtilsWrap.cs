/*
 * Exposes static audio helpers to Lua as "AudioUtils". Each wrapper reads its arguments from the
 * Lua stack, calls VelbeRex.CYTERIA.AudioUtils, and pushes back the array or clip that call
 * returns. SamplesToBytes, BytesToSamples and TrimSilence fill in defaults when trailing arguments
 * are left out. CreateClipByData requires all three of its arguments. Any exception is raised in
 * Lua through toluaL_exception.
 */
using System;
using LuaInterface;

/// <summary>
/// Static bridge exposing VelbeRex.CYTERIA.AudioUtils to Lua as the "AudioUtils" library. Overloads are
/// picked by argument count only, never by argument type.
/// </summary>
public class VelbeRex_CYTERIA_AudioUtilsWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginStaticLibs("AudioUtils");
		L.RegFunction("SamplesToBytes", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AudioUtilsWrap.SamplesToBytes));
		L.RegFunction("BytesToSamples", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AudioUtilsWrap.BytesToSamples));
		L.RegFunction("TrimSilence", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AudioUtilsWrap.TrimSilence));
		L.RegFunction("CreateClipByData", new LuaInterface.LuaCSFunction(VelbeRex_CYTERIA_AudioUtilsWrap.CreateClipByData));
		L.EndStaticLibs();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SamplesToBytes(System.IntPtr L)
	{
		int result;
		try
		{
			// With one argument, the sample size defaults to 2 bytes per sample, which is the same
			// as passing 2 explicitly. Any count other than 1 or 2 raises the "invalid arguments"
			// error.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				float[] samples = LuaInterface.ToLua.CheckNumberArray<float>(L, 1);
				byte[] o = VelbeRex.CYTERIA.AudioUtils.SamplesToBytes(samples, 2);
				// The result is pushed as a System.Array, so Lua receives the C# byte array as an
				// object.
				LuaInterface.ToLua.Push(L, (System.Array)o);
				result = 1;
			}
			else if (num == 2)
			{
				float[] samples2 = LuaInterface.ToLua.CheckNumberArray<float>(L, 1);
				// The Lua number is truncated toward zero when cast, so 2.9 becomes 2 bytes per
				// sample.
				int bytesPerSample = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				byte[] o2 = VelbeRex.CYTERIA.AudioUtils.SamplesToBytes(samples2, bytesPerSample);
				LuaInterface.ToLua.Push(L, (System.Array)o2);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.AudioUtils.SamplesToBytes");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BytesToSamples(System.IntPtr L)
	{
		int result;
		try
		{
			// This mirrors SamplesToBytes in reverse. A single byte buffer uses 2 bytes per
			// sample, and a second argument overrides that size.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				byte[] bytes = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				float[] o = VelbeRex.CYTERIA.AudioUtils.BytesToSamples(bytes, 2);
				LuaInterface.ToLua.Push(L, (System.Array)o);
				result = 1;
			}
			else if (num == 2)
			{
				byte[] bytes2 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				int bytesPerSample = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float[] o2 = VelbeRex.CYTERIA.AudioUtils.BytesToSamples(bytes2, bytesPerSample);
				LuaInterface.ToLua.Push(L, (System.Array)o2);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.AudioUtils.BytesToSamples");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int TrimSilence(System.IntPtr L)
	{
		int result;
		try
		{
			// Counts 1 and 2 take an AudioClip, with min_volume defaulting to 0. Count 4 takes a
			// List<float> plus min_volume, channels and whole_length. A call with 3 or 5 arguments
			// falls through to the error branch.
			int num = LuaInterface.LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				UnityEngine.AudioClip clip = (UnityEngine.AudioClip)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.AudioClip));
				float[] o = VelbeRex.CYTERIA.AudioUtils.TrimSilence(clip, 0f);
				LuaInterface.ToLua.Push(L, (System.Array)o);
				result = 1;
			}
			else if (num == 2)
			{
				UnityEngine.AudioClip clip2 = (UnityEngine.AudioClip)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.AudioClip));
				float min_volume = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float[] o2 = VelbeRex.CYTERIA.AudioUtils.TrimSilence(clip2, min_volume);
				LuaInterface.ToLua.Push(L, (System.Array)o2);
				result = 1;
			}
			else if (num == 4)
			{
				System.Collections.Generic.List<float> samples = (System.Collections.Generic.List<float>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<float>));
				float min_volume2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// channels and whole_length are truncated toward zero like the other int
				// arguments, so 2.0 gives 2 and 1.5 gives 1.
				int channels = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int whole_length = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				float[] o3 = VelbeRex.CYTERIA.AudioUtils.TrimSilence(samples, min_volume2, channels, whole_length);
				LuaInterface.ToLua.Push(L, (System.Array)o3);
				result = 1;
			}
			else
			{
				result = LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: VelbeRex.CYTERIA.AudioUtils.TrimSilence");
			}
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CreateClipByData(System.IntPtr L)
	{
		int result;
		try
		{
			// All three arguments are required. channels and samplerate are truncated to int, so
			// 44100.0 passes as 44100.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			byte[] data = LuaInterface.ToLua.CheckByteBuffer(L, 1);
			int channels = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int samplerate = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.AudioClip o = VelbeRex.CYTERIA.AudioUtils.CreateClipByData(data, channels, samplerate);
			// The created clip is pushed with PushSealed under its exact AudioClip type, and only
			// after CreateClipByData returns without throwing.
			LuaInterface.ToLua.PushSealed<UnityEngine.AudioClip>(L, o);
			result = 1;
		}
		catch (System.Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}

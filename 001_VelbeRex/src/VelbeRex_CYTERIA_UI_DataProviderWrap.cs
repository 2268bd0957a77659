/// <summary>
/// Exposes the DataProvider type to Lua through the ToLua binding layer. Register declares it as a
/// Lua class tied to the EventDispatcher binding, maps Lua names to static callbacks and adds a
/// read-only Count. Each callback reads its arguments off the Lua stack, with the provider at index
/// 1, checks their count and types, forwards the call to the C# object and returns how many values
/// it pushed. Any C# exception is caught and handed to toluaL_exception rather than escaping into
/// native code.
/// </summary>
public class VelbeRex_CYTERIA_UI_DataProviderWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The second type names the base class, so the Lua class is linked to the EventDispatcher
		// binding.
		L.BeginClass(typeof(VelbeRex.CYTERIA.UI.DataProvider), typeof(TordeZo.EventDispatcher), null);
		L.RegFunction("Get", Get);
		L.RegFunction("Add", Add);
		L.RegFunction("Set", Set);
		L.RegFunction("RemoveAt", RemoveAt);
		L.RegFunction("Insert", Insert);
		L.RegFunction("New", _CreateVelbeRex_CYTERIA_UI_DataProvider);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Passing null as the setter leaves Count readable but not writable from Lua.
		L.RegVar("Count", get_Count, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateVelbeRex_CYTERIA_UI_DataProvider(System.IntPtr L)
	{
		try
		{
			// The number of stack arguments picks the constructor: none gives an empty provider,
			// one must be an IList of IData, and a call such as New(a, b) with two arguments
			// raises the ctor error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				VelbeRex.CYTERIA.UI.DataProvider obj = new VelbeRex.CYTERIA.UI.DataProvider();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 1)
			{
				System.Collections.Generic.IList<TordeZo.IData> arg0 = (System.Collections.Generic.IList<TordeZo.IData>)LuaInterface.ToLua.CheckObject<System.Collections.Generic.IList<TordeZo.IData>>(L, 1);
				VelbeRex.CYTERIA.UI.DataProvider obj = new VelbeRex.CYTERIA.UI.DataProvider(arg0);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: VelbeRex.CYTERIA.UI.DataProvider.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Get(System.IntPtr L)
	{
		try
		{
			// Two arguments are expected because a colon call like provider:Get(3) puts the
			// provider at index 1 and 3 at index 2.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.DataProvider obj = (VelbeRex.CYTERIA.UI.DataProvider)LuaInterface.ToLua.CheckObject<VelbeRex.CYTERIA.UI.DataProvider>(L, 1);
			// luaL_checknumber yields a double and the cast truncates toward zero, so 2.7 becomes
			// index 2; the value is forwarded unchanged, with no shift between Lua and C# index
			// bases.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			TordeZo.Data o = obj.Get(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Add(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.DataProvider obj = (VelbeRex.CYTERIA.UI.DataProvider)LuaInterface.ToLua.CheckObject<VelbeRex.CYTERIA.UI.DataProvider>(L, 1);
			TordeZo.Data arg0 = (TordeZo.Data)LuaInterface.ToLua.CheckObject<TordeZo.Data>(L, 2);
			obj.Add(arg0);
			// Zero results are reported because nothing was pushed onto the stack.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Set(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VelbeRex.CYTERIA.UI.DataProvider obj = (VelbeRex.CYTERIA.UI.DataProvider)LuaInterface.ToLua.CheckObject<VelbeRex.CYTERIA.UI.DataProvider>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			TordeZo.Data arg1 = (TordeZo.Data)LuaInterface.ToLua.CheckObject<TordeZo.Data>(L, 3);
			obj.Set(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveAt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			VelbeRex.CYTERIA.UI.DataProvider obj = (VelbeRex.CYTERIA.UI.DataProvider)LuaInterface.ToLua.CheckObject<VelbeRex.CYTERIA.UI.DataProvider>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveAt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Insert(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			VelbeRex.CYTERIA.UI.DataProvider obj = (VelbeRex.CYTERIA.UI.DataProvider)LuaInterface.ToLua.CheckObject<VelbeRex.CYTERIA.UI.DataProvider>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			TordeZo.Data arg1 = (TordeZo.Data)LuaInterface.ToLua.CheckObject<TordeZo.Data>(L, 3);
			obj.Insert(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Count(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read to toluaL_exception
		// along with the nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check, so a wrong type fails at the cast with
			// InvalidCastException, and a nil receiver reaches obj.Count as null and throws there;
			// both end in the catch below.
			o = LuaInterface.ToLua.ToObject(L, 1);
			VelbeRex.CYTERIA.UI.DataProvider obj = (VelbeRex.CYTERIA.UI.DataProvider)o;
			int ret = obj.Count;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Count on a nil value");
		}
	}
}

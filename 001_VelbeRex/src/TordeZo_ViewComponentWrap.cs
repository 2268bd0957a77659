/*
 * Exposes TordeZo.ViewComponent to Lua as a class derived from TordeZo.BaseMono, adding
 * SetMediator, GetMediator and a __tostring. Both methods read the component from slot 1, so Lua
 * calls them with colon syntax, for example comp:GetMediator().
 */
using System;
using LuaInterface;

public class TordeZo_ViewComponentWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TordeZo.ViewComponent), typeof(TordeZo.BaseMono), null);
		L.RegFunction("SetMediator", SetMediator);
		L.RegFunction("GetMediator", GetMediator);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMediator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			TordeZo.ViewComponent obj = (TordeZo.ViewComponent)ToLua.CheckObject<TordeZo.ViewComponent>(L, 1);
			TordeZo.IViewMediator arg0 = (TordeZo.IViewMediator)ToLua.CheckObject<TordeZo.IViewMediator>(L, 2);
			obj.SetMediator(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMediator(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TordeZo.ViewComponent obj = (TordeZo.ViewComponent)ToLua.CheckObject<TordeZo.ViewComponent>(L, 1);
			TordeZo.IViewMediator o = obj.GetMediator();
			// PushObject pushes the mediator under its runtime type, so Lua can use members of the
			// concrete mediator class.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}

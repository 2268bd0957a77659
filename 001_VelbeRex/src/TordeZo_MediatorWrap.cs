/*
 * Makes Mediator usable from Lua, registered under Notifier as its base class. Lua can construct a
 * mediator with or without a name, call ListNotifications, HandleNotification, OnRegister and
 * OnRemove on it, and read the Name and MediatorName properties. Both properties are read-only.
 * Method callbacks check the argument count and the argument types first, so a mistaken call
 * raises a Lua error before the mediator is touched. Every callback returns the number of values
 * it pushed: one for constructors, getters and ListNotifications, zero for the rest.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class TordeZo_MediatorWrap
{
    public TordeZo_MediatorWrap()
    {
    }
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(TordeZo.Mediator), typeof(TordeZo.Notifier), null);
        L.RegFunction("ListNotifications", new LuaCSFunction(TordeZo_MediatorWrap.ListNotifications));
        L.RegFunction("HandleNotification", new LuaCSFunction(TordeZo_MediatorWrap.HandleNotification));
        L.RegFunction("OnRegister", new LuaCSFunction(TordeZo_MediatorWrap.OnRegister));
        L.RegFunction("OnRemove", new LuaCSFunction(TordeZo_MediatorWrap.OnRemove));
        // New picks its overload by argument count.
        L.RegFunction("New", new LuaCSFunction(TordeZo_MediatorWrap._CreateTordeZo_Mediator));
        L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
        L.RegVar("Name", new LuaCSFunction(TordeZo_MediatorWrap.get_Name), null);
        L.RegVar("MediatorName", new LuaCSFunction(TordeZo_MediatorWrap.get_MediatorName), null);
        L.EndClass();
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateTordeZo_Mediator(IntPtr L)
    {
        int result;
        try
        {
            // Example: New() takes the parameterless constructor and New("Main") takes the named
            // one. New("a", "b") has no branch and raises an error.
            int num = LuaDLL.lua_gettop(L);
            if (num == 0)
            {
                TordeZo.Mediator o = new TordeZo.Mediator();
                ToLua.PushObject(L, o);
                result = 1;
            }
            else if (num == 1)
            {
                // CheckString raises a Lua error if the single argument is not a string, so no
                // mediator is built from it.
                string mediatorName = ToLua.CheckString(L, 1);
                TordeZo.Mediator o2 = new TordeZo.Mediator(mediatorName);
                ToLua.PushObject(L, o2);
                result = 1;
            }
            else
            {
                result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TordeZo.Mediator.New");
            }
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ListNotifications(IntPtr L)
    {
        int result;
        try
        {
            // A method call such as m:ListNotifications() passes the mediator as argument 1. That
            // is why exactly one argument is required.
            ToLua.CheckArgsCount(L, 1);
            TordeZo.Mediator mediator = (TordeZo.Mediator)ToLua.CheckObject<TordeZo.Mediator>(L, 1);
            IList<string> o = mediator.ListNotifications();
            // The list goes back as a single object instead of being copied into a Lua table.
            ToLua.PushObject(L, o);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int HandleNotification(IntPtr L)
    {
        int result;
        try
        {
            // Two arguments are needed: the mediator and a notification. CheckObject rejects a
            // notification argument of the wrong type before HandleNotification runs.
            ToLua.CheckArgsCount(L, 2);
            TordeZo.Mediator mediator = (TordeZo.Mediator)ToLua.CheckObject<TordeZo.Mediator>(L, 1);
            TordeZo.INotification notification = (TordeZo.INotification)ToLua.CheckObject<TordeZo.INotification>(L, 2);
            mediator.HandleNotification(notification);
            // A result of zero tells Lua the call returned nothing.
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnRegister(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TordeZo.Mediator mediator = (TordeZo.Mediator)ToLua.CheckObject<TordeZo.Mediator>(L, 1);
            // OnRegister is only invoked on request here; nothing in this binding calls it
            // automatically.
            mediator.OnRegister();
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnRemove(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            TordeZo.Mediator mediator = (TordeZo.Mediator)ToLua.CheckObject<TordeZo.Mediator>(L, 1);
            mediator.OnRemove();
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_Name(IntPtr L)
    {
        int result;
        try
        {
            // The stack is never read here, so Name is always the constant "Mediator", unlike
            // MediatorName.
            LuaDLL.lua_pushstring(L, "Mediator");
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, null);
        }
        return result;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MediatorName(IntPtr L)
    {
        object obj = null;
        int result;
        try
        {
            // As with the other getters, the object is read without a type check. A wrong type or
            // a nil value fails at the cast or at the MediatorName read.
            obj = ToLua.ToObject(L, 1);
            TordeZo.Mediator mediator = (TordeZo.Mediator)obj;
            string s = mediator.MediatorName;
            LuaDLL.lua_pushstring(L, s);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MediatorName on a nil value");
        }
        return result;
    }
}

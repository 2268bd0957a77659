/*
 * Converts Lua functions into strongly typed C# delegates and back, for DOTween getter and setter
 * delegates, several Unity callback delegates and two generic `System.Func`/`System.Action`
 * shapes. Each delegate type gets the same three members: a public factory, a `Check_` method and
 * a `Push_` method. The factory returns a do-nothing delegate when no Lua function is given.
 * Otherwise it builds a per-type `_Event` wrapper around the `LuaFunction`, and `flag` chooses
 * whether the `LuaTable` `self` is stored too. The `Check_` methods test a Lua stack slot through
 * `TypeChecker.CheckDelegateType`, and the `Push_` methods place a delegate back onto the Lua
 * stack through `ToLua.Push`.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Builds a `DOSetter&lt;ColorWrapper&gt;` from a Lua function, and is the pattern every
    /// factory below repeats. A null `func` gives a delegate that ignores its argument. Otherwise a
    /// fresh wrapper is created on each call, so two calls with the same `func` return two distinct
    /// delegate instances. `self` is read only when `flag` is true; with `flag` false it is never
    /// passed on, even when it is non-null.
    /// </summary>
    public DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper> DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper(LuaFunction func,LuaTable self,bool flag)
    {
        // A null Lua function still yields a callable, non-null delegate, so callers can invoke
        // the result without a null check.
        if (func== null)
        {
            return delegate(DG.Tweening.Core.Surrogates.ColorWrapper param0)
            {
                return ;
            };
        }
        // `flag` alone picks the wrapper form and its bound method: `false` uses the one-argument
        // constructor and `Call`, `true` uses the two-argument constructor and `CallWithSelf`.
        if(!flag)
        {
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func);
            // A method-group conversion creates a delegate whose `Target` is this wrapper
            // instance, so the wrapper and the `LuaFunction` it holds stay reachable for as long
            // as the returned delegate does.
            DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper> result = target.Call;
            // Stores the `MethodInfo` of the bound method (`Call` here) on the wrapper. This step
            // must come after the delegate exists, because that `MethodInfo` is read from it.
            target.method = result.Method;
            return result;
        }
        else
        {
            // The table `self` is handed to the wrapper only in this branch, and the delegate is
            // bound to `CallWithSelf`, not `Call`.
            DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event target = new DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper_Event(func,self);
            DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper> result = target.CallWithSelf;
            // Here the stored `MethodInfo` is that of `CallWithSelf`, so it always matches the
            // branch that produced the delegate.
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Answers whether the Lua value at stack index `pos` of state `L` fits
    /// `DOSetter&lt;ColorWrapper&gt;`. It passes the closed generic type, so the check is for this
    /// exact delegate type.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>),L,pos);
    }

    /// <summary>
    /// `o as Delegate` is only an upcast to the base type that `ToLua.Push` accepts. A null `o`
    /// stays null.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper(IntPtr L,DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper> o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds a `DOGetter&lt;Rect&gt;`. With no Lua function the getter returns `new Rect()`, i.e.
    /// x = 0, y = 0, width = 0, height = 0, on every call instead of failing.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate()
            {
                return new UnityEngine.Rect();
            };
        }
        // Without self the getter is bound to `Call`, which must return a `Rect` to match
        // `DOGetter<Rect>`.
        if(!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same choice with the table attached; only the constructor and the bound method
            // differ from the branch above.
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func,self);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for a Lua value meant to become a `DOGetter&lt;Rect&gt;`; the result comes
    /// straight from `TypeChecker`.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>),L,pos);
    }

    /// <summary>
    /// Pushes a `DOGetter&lt;Rect&gt;` onto the Lua stack of `L` as a plain `Delegate`.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L,DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds a `DOSetter&lt;Rect&gt;`. The fallback for a null function discards the incoming
    /// `Rect` and changes nothing.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(UnityEngine.Rect param0)
            {
                return ;
            };
        }
        if(!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func,self);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `DOSetter&lt;Rect&gt;` at stack slot `pos`.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>),L,pos);
    }

    /// <summary>
    /// Returns a `DOSetter&lt;Rect&gt;` to Lua through the shared `ToLua.Push` overload for
    /// delegates.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L,DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds a `DOGetter&lt;RectOffset&gt;`. `RectOffset` is a class, so unlike the `Rect` and
    /// `Vector3` getters the fallback yields `null` rather than a zeroed value, and callers of the
    /// fallback must handle a null result.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate()
            {
                return null;
            };
        }
        if(!flag)
        {
            // A wrapper built without `self`; the returned delegate is bound to its `Call`.
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func,self);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `DOGetter&lt;RectOffset&gt;`.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>),L,pos);
    }

    /// <summary>
    /// Pushes a `DOGetter&lt;RectOffset&gt;`; apart from the parameter type it is the same as every
    /// other `Push_` method here.
    /// </summary>
    void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L,DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds a `DOSetter&lt;RectOffset&gt;`. The null-function fallback ignores the passed
    /// `RectOffset`, including a null one.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(UnityEngine.RectOffset param0)
            {
                return ;
            };
        }
        if(!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func,self);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `DOSetter&lt;RectOffset&gt;`.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>),L,pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L,DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds a `DOGetter&lt;Vector3&gt;`. The fallback returns `new Vector3()`, i.e. (0, 0, 0),
    /// every time.
    /// </summary>
    public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate()
            {
                return new UnityEngine.Vector3();
            };
        }
        if(!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func,self);
            DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `DOGetter&lt;Vector3&gt;` at slot `pos` of state `L`.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>),L,pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L,DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds a `DOSetter&lt;Vector3&gt;`. With no Lua function, setting (1, 2, 3) through the
    /// result has no effect.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(UnityEngine.Vector3 param0)
            {
                return ;
            };
        }
        if(!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func,self);
            DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `DOSetter&lt;Vector3&gt;`.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>),L,pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L,DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds a `Camera.CameraCallback`, which takes the `Camera` and returns nothing. A null
    /// function gives a callback that ignores the camera.
    /// </summary>
    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(UnityEngine.Camera param0)
            {
                return ;
            };
        }
        if(!flag)
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);
            UnityEngine.Camera.CameraCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // The `self` variant of the camera callback, bound to `CallWithSelf`.
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func,self);
            UnityEngine.Camera.CameraCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `Camera.CameraCallback`.
    /// </summary>
    bool Check_UnityEngine_Camera_CameraCallback(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback),L,pos);
    }

    void Push_UnityEngine_Camera_CameraCallback(IntPtr L,UnityEngine.Camera.CameraCallback o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds a `RectTransform.ReapplyDrivenProperties` delegate, which receives a `RectTransform`.
    /// The fallback does nothing with it.
    /// </summary>
    public UnityEngine.RectTransform.ReapplyDrivenProperties UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(UnityEngine.RectTransform param0)
            {
                return ;
            };
        }
        if(!flag)
        {
            UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func);
            UnityEngine.RectTransform.ReapplyDrivenProperties result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_RectTransform_ReapplyDrivenProperties_Event target = new UnityEngine_RectTransform_ReapplyDrivenProperties_Event(func,self);
            UnityEngine.RectTransform.ReapplyDrivenProperties result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `RectTransform.ReapplyDrivenProperties`.
    /// </summary>
    bool Check_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties),L,pos);
    }

    void Push_UnityEngine_RectTransform_ReapplyDrivenProperties(IntPtr L,UnityEngine.RectTransform.ReapplyDrivenProperties o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds a `Func&lt;string, Sprite&gt;`. With no Lua function every lookup yields `null`, e.g.
    /// passing `"icon"` returns `null`, so callers get no sprite rather than an exception.
    /// </summary>
    public System.Func<System.String, UnityEngine.Sprite> System_Func_string_UnityEngine_Sprite(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(System.String param0)
            {
                return null;
            };
        }
        if(!flag)
        {
            System_Func_string_UnityEngine_Sprite_Event target = new System_Func_string_UnityEngine_Sprite_Event(func);
            System.Func<System.String, UnityEngine.Sprite> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // With `flag` true the wrapper holds both `func` and `self`, and the `Func` is bound
            // to `CallWithSelf`, which must return a `Sprite`.
            System_Func_string_UnityEngine_Sprite_Event target = new System_Func_string_UnityEngine_Sprite_Event(func,self);
            System.Func<System.String, UnityEngine.Sprite> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `Func&lt;string, Sprite&gt;`; both generic arguments are part of the checked
    /// type.
    /// </summary>
    bool Check_System_Func_string_UnityEngine_Sprite(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<System.String, UnityEngine.Sprite>),L,pos);
    }

    void Push_System_Func_string_UnityEngine_Sprite(IntPtr L,System.Func<System.String, UnityEngine.Sprite> o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds an `Action&lt;Image, string&gt;`. The null fallback takes both arguments and ignores
    /// both.
    /// </summary>
    public System.Action<UnityEngine.UI.Image, System.String> System_Action_UnityEngine_UI_Image_string(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(UnityEngine.UI.Image param0, System.String param1)
            {
                return ;
            };
        }
        if(!flag)
        {
            System_Action_UnityEngine_UI_Image_string_Event target = new System_Action_UnityEngine_UI_Image_string_Event(func);
            System.Action<UnityEngine.UI.Image, System.String> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_UnityEngine_UI_Image_string_Event target = new System_Action_UnityEngine_UI_Image_string_Event(func,self);
            System.Action<UnityEngine.UI.Image, System.String> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `Action&lt;Image, string&gt;`.
    /// </summary>
    bool Check_System_Action_UnityEngine_UI_Image_string(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.UI.Image, System.String>),L,pos);
    }

    void Push_System_Action_UnityEngine_UI_Image_string(IntPtr L,System.Action<UnityEngine.UI.Image, System.String> o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds an `Application.AdvertisingIdentifierCallback`, whose three parameters are string,
    /// bool and string. The fallback discards all three.
    /// </summary>
    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(System.String param0, System.Boolean param1, System.String param2)
            {
                return ;
            };
        }
        if(!flag)
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
            UnityEngine.Application.AdvertisingIdentifierCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func,self);
            UnityEngine.Application.AdvertisingIdentifierCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `Application.AdvertisingIdentifierCallback`.
    /// </summary>
    bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback),L,pos);
    }

    void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L,UnityEngine.Application.AdvertisingIdentifierCallback o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds an `Application.LogCallback`, taking two strings and a `LogType`. With no Lua
    /// function each incoming message is dropped.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(System.String param0, System.String param1, UnityEngine.LogType param2)
            {
                return ;
            };
        }
        if(!flag)
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
            UnityEngine.Application.LogCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func,self);
            UnityEngine.Application.LogCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `Application.LogCallback`.
    /// </summary>
    bool Check_UnityEngine_Application_LogCallback(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback),L,pos);
    }

    void Push_UnityEngine_Application_LogCallback(IntPtr L,UnityEngine.Application.LogCallback o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds an `AudioClip.PCMReaderCallback`, which receives a `float[]`. The fallback never
    /// writes to the array, so its contents stay as they were when passed in.
    /// </summary>
    public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(System.Single[] param0)
            {
                return ;
            };
        }
        if(!flag)
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
            UnityEngine.AudioClip.PCMReaderCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func,self);
            UnityEngine.AudioClip.PCMReaderCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `AudioClip.PCMReaderCallback`.
    /// </summary>
    bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback),L,pos);
    }

    void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L,UnityEngine.AudioClip.PCMReaderCallback o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds an `AudioClip.PCMSetPositionCallback`, which receives one `int`. The fallback ignores
    /// any value, including negative ones.
    /// </summary>
    public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(System.Int32 param0)
            {
                return ;
            };
        }
        if(!flag)
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
            UnityEngine.AudioClip.PCMSetPositionCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func,self);
            UnityEngine.AudioClip.PCMSetPositionCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `AudioClip.PCMSetPositionCallback`.
    /// </summary>
    bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback),L,pos);
    }

    void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L,UnityEngine.AudioClip.PCMSetPositionCallback o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds a `UnityAction&lt;float&gt;`. The fallback accepts any float, including NaN, and does
    /// nothing with it.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.Single> UnityEngine_Events_UnityAction_float(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(System.Single param0)
            {
                return ;
            };
        }
        if(!flag)
        {
            UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func);
            UnityEngine.Events.UnityAction<System.Single> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func,self);
            UnityEngine.Events.UnityAction<System.Single> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `UnityAction&lt;float&gt;`.
    /// </summary>
    bool Check_UnityEngine_Events_UnityAction_float(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.Single>),L,pos);
    }

    void Push_UnityEngine_Events_UnityAction_float(IntPtr L,UnityEngine.Events.UnityAction<System.Single> o)
    {
        ToLua.Push(L, o as Delegate);
    }

    /// <summary>
    /// Builds an `InputField.OnValidateInput`, whose parameters are the text, an int and the typed
    /// char, and which returns a char. This is the only delegate in the file whose fallback returns
    /// a char: `'\0'`.
    /// </summary>
    public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func,LuaTable self,bool flag)
    {
        if (func== null)
        {
            return delegate(System.String param0, System.Int32 param1, System.Char param2)
            {
                // The fallback ignores the typed character. For example, typing 'a' gives `'\0'`,
                // not 'a', so with a null function every validated character becomes `'\0'`.
                return '\0';
            };
        }
        if(!flag)
        {
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
            UnityEngine.UI.InputField.OnValidateInput result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // The `self` form of the validator; the bound `CallWithSelf` must return a `char`.
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func,self);
            UnityEngine.UI.InputField.OnValidateInput result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for `InputField.OnValidateInput`.
    /// </summary>
    bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L,int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput),L,pos);
    }

    /// <summary>
    /// Pushes an `InputField.OnValidateInput` delegate back onto the Lua stack as a `Delegate`.
    /// </summary>
    void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L,UnityEngine.UI.InputField.OnValidateInput o)
    {
        ToLua.Push(L, o as Delegate);
    }
}

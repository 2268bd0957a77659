/*
 * Declares the delegate type that builds a delegate over a script function, plus a set of static
 * fields, one per delegate type, each able to hold a single delegate of that type. Because the
 * fields are static, every user of the class shares one slot per type, and assigning a field
 * replaces whatever it held before. Init is the public entry point and simply forwards to
 * Register.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TordeZo;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;

using UnityEngine.EventSystems;

public partial class DelegateFactory {

    /// <summary>
    /// Creator stored in dict and handed to DelegateTraits: builds the delegate of one registered
    /// type over a script function. self is used only when flag is true.
    /// </summary>
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    /// <summary>
    /// Each field is a single shared slot per delegate signature rather than a per-object store, so
    /// two callers that assign the same field overwrite each other.
    /// </summary>
    private static UnityAction cachedUnityAction;
    private static UnityAction<IData> cachedDataUnityAction;
    private static Action cachedAction;
    private static Func<IData, bool> cachedDataFilter;
    private static TweenCallback cachedTweenCallback;
    private static Predicate<int> cachedIntPredicate;
    private static Action<int> cachedIntAction;
    private static Comparison<int> cachedIntComparison;
    private static Func<int, int> cachedIntFunc;
    /// <summary>
    /// DOTween getter and setter pairs: a tween calls the getter to read the current value and
    /// calls the setter with each new value it computes.
    /// </summary>
    private static DOGetter<float> floatGetter;
    private static DOSetter<float> floatSetter;
    private static DOGetter<double> doubleGetter;
    private static DOSetter<double> doubleSetter;
    private static DOGetter<int> intGetter;
    private static DOSetter<int> intSetter;
    private static DOGetter<uint> uintGetter;
    private static DOSetter<uint> uintSetter;
    private static DOGetter<long> longGetter;
    private static DOSetter<long> longSetter;
    private static DOGetter<ulong> ulongGetter;
    private static DOSetter<ulong> ulongSetter;
    private static DOGetter<string> stringGetter;
    private static DOSetter<string> stringSetter;
    /// <summary>
    /// These pairs use the wrapper types rather than Vector2, Vector3, Vector4, Quaternion and
    /// Color, so they are distinct delegate types from getters over the plain structs.
    /// </summary>
    private static DOGetter<Vector2Wrapper> vector2WrapperGetter;
    private static DOSetter<Vector2Wrapper> vector2WrapperSetter;
    private static DOGetter<Vector3Wrapper> vector3WrapperGetter;
    private static DOSetter<Vector3Wrapper> vector3WrapperSetter;
    private static DOGetter<Vector4Wrapper> vector4WrapperGetter;
    private static DOSetter<Vector4Wrapper> vector4WrapperSetter;
    private static DOGetter<QuaternionWrapper> quaternionWrapperGetter;
    private static DOSetter<QuaternionWrapper> quaternionWrapperSetter;
    private static DOGetter<ColorWrapper> colorWrapperGetter;
    private static DOSetter<ColorWrapper> colorWrapperSetter;
    private static DOGetter<Rect> rectGetter;
    private static DOSetter<Rect> rectSetter;
    private static DOGetter<RectOffset> rectOffsetGetter;
    private static DOSetter<RectOffset> rectOffsetSetter;
    /// <summary>
    /// Vector3 also has a pair over the plain struct, kept apart from the Vector3Wrapper pair
    /// above.
    /// </summary>
    private static DOGetter<Vector3> vector3Getter;
    private static DOSetter<Vector3> vector3Setter;
    private static Camera.CameraCallback cameraCallback;
    private static RectTransform.ReapplyDrivenProperties reapplyDrivenProperties;
    private static Func<string, Sprite> spriteLoader;
    private static Action<Image, string> imageSpriteSetter;
    private static Application.AdvertisingIdentifierCallback advertisingIdentifierCallback;
    private static Application.LogCallback logCallback;
    private static AudioClip.PCMReaderCallback pcmReaderCallback;
    private static AudioClip.PCMSetPositionCallback pcmSetPositionCallback;
    private static UnityAction<float> floatUnityAction;
    private static InputField.OnValidateInput validateInput;
    /// <summary>
    /// The nested type is named Delegate, so it is reached through EventListener; written bare,
    /// Delegate would resolve to System.Delegate from the using directive.
    /// </summary>
    private static TordeZo.EventListener.Delegate eventListenerDelegate;
    private static Action<Data> dataAction;
    private static Action<AudioClip> audioClipAction;
    private static UnityAction<int> intUnityAction;
    private static Action<double, double> doublePairAction;
    private static Predicate<string> stringPredicate;
    private static Action<string> stringAction;
    private static Comparison<string> stringComparison;
    private static Predicate<IData> dataPredicate;
    private static Action<IData> dataItemAction;
    private static Comparison<IData> dataComparison;
    private static Predicate<GameObject> gameObjectPredicate;
    private static Action<GameObject> gameObjectAction;
    private static Comparison<GameObject> gameObjectComparison;
    /// <summary>
    /// Takes three arguments, a GameObject, an IData and an int; the field below takes just the
    /// GameObject and the int.
    /// </summary>
    private static Action<GameObject, IData, int> gameObjectDataIndexAction;
    private static Action<GameObject, int> gameObjectIndexAction;
    private static Func<ProgressInfo, string> progressFormatter;
    private static UnityAction<BaseEventData> eventDataUnityAction;
    private static UnityAction<bool> boolUnityAction;

    public static void Init()
    {
        // There is no guard against repeated calls, so each call of Init runs Register again.
        Register();
    }
}

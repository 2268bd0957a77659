/*
 * Register fills four parallel registries for the same 68 delegate types, listed in the same order
 * in each block. It first clears the System.Type-keyed dict and gives it one DelegateCreate
 * wrapper per type. It then sets up the LuaInterface generic classes DelegateTraits<T>,
 * TypeTraits<T> and StackTraits<T> for each closed type. Every callback registered is a member of
 * factory named after the delegate type's full path: the plain name goes to DelegateCreate and
 * DelegateTraits, the Check_ form to TypeTraits, and the Push_ form to StackTraits.
 */
using System;
using LuaInterface;
using TordeZo;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public partial class DelegateFactory 
{

	/// <summary>
	/// Takes no arguments and returns nothing; its whole effect lands on dict and on static state
	/// of the LuaInterface generic classes. Only delegates pointing at factory members are created
	/// here and none is invoked, so a misbehaving member shows up only when that delegate type is
	/// first used. Supporting one more delegate type means one line in each of the four blocks,
	/// with factory members for the plain, Check_ and Push_ names. A type present in some blocks
	/// but not others leaves the Type-keyed route and the generic routes disagreeing.
	/// </summary>
	public static void Register()
	{
		// Emptying the table first makes a repeated call to Register rebuild it from nothing, so
		// each key is added into an empty table rather than on top of the entries an earlier call
		// left behind. Without this line, a second call would meet every key below already
		// present.
		dict.Clear();
		
		// Keys are exact closed System.Type objects, so lookup never falls back through variance
		// or inheritance. An entry for Action<TordeZo.IData> does not serve a request for
		// Action<TordeZo.Data>, and Action<int> does not serve UnityAction<int>. Each delegate
		// type that scripts use needs its own line here, even when its signature matches one
		// already listed.
		dict.Add(typeof(System.Action), new DelegateCreate(factory.System_Action));
		// Four entries follow for int: Func<int, int>, Predicate<int>, Action<int> and
		// Comparison<int>. They are four different closed types, so each gets its own key and its
		// own factory member, and a request for, say, Func<int, bool> finds none of them.
		dict.Add(typeof(System.Func<int, int>), new DelegateCreate(factory.System_Func_int_int));
		// Predicate<int> and Func<int, bool> both take an int and return bool, but only
		// Predicate<int> is a key here; Func<int, bool> does not appear in any of the four blocks.
		dict.Add(typeof(System.Predicate<int>), new DelegateCreate(factory.System_Predicate_int));
		// Nothing in a dict line ties the typeof key to the factory member. DelegateCreate is
		// written without type arguments, so the compiler would accept a key paired with another
		// type's member. The naming pattern, in which each member name spells out its key's full
		// type, is what keeps each pair matched.
		dict.Add(typeof(System.Action<int>), new DelegateCreate(factory.System_Action_int));
		dict.Add(typeof(System.Comparison<int>), new DelegateCreate(factory.System_Comparison_int));
		// Func<TordeZo.IData, bool> and Predicate<TordeZo.IData>, a few entries down, share one
		// shape: an IData in and a bool out. Both are listed, so each is served by its own factory
		// member and neither stands in for the other.
		dict.Add(typeof(System.Func<TordeZo.IData, bool>), new DelegateCreate(factory.System_Func_TordeZo_IData_bool));
		// The return type is part of the closed type: a Func<string, X> with any X other than
		// UnityEngine.Sprite is a different key with no entry here.
		dict.Add(typeof(System.Func<string, UnityEngine.Sprite>), new DelegateCreate(factory.System_Func_string_UnityEngine_Sprite));
		// Argument order is part of the key too. This entry is Action<Image, string> with the
		// Image first, and Action<string, Image> would be a separate type that has no line in any
		// block.
		dict.Add(typeof(System.Action<UnityEngine.UI.Image, string>), new DelegateCreate(factory.System_Action_UnityEngine_UI_Image_string));
		// Data and IData are different type arguments. Action<TordeZo.Data> and
		// Action<TordeZo.IData> are two separate entries, and neither one covers the other.
		dict.Add(typeof(System.Action<TordeZo.Data>), new DelegateCreate(factory.System_Action_TordeZo_Data));
		// string gets the Predicate, Action and Comparison trio, the same three shapes listed just
		// below for TordeZo.IData and UnityEngine.GameObject. Together with int above, these are
		// the only four type arguments given all three shapes.
		dict.Add(typeof(System.Predicate<string>), new DelegateCreate(factory.System_Predicate_string));
		dict.Add(typeof(System.Action<string>), new DelegateCreate(factory.System_Action_string));
		dict.Add(typeof(System.Comparison<string>), new DelegateCreate(factory.System_Comparison_string));
		dict.Add(typeof(System.Predicate<TordeZo.IData>), new DelegateCreate(factory.System_Predicate_TordeZo_IData));
		dict.Add(typeof(System.Action<TordeZo.IData>), new DelegateCreate(factory.System_Action_TordeZo_IData));
		// Comparison<TordeZo.IData> completes the IData trio. IData is a type argument of six keys
		// in all: Func<IData, bool>, the three here, Action<GameObject, IData, int> and
		// UnityAction<IData>.
		dict.Add(typeof(System.Comparison<TordeZo.IData>), new DelegateCreate(factory.System_Comparison_TordeZo_IData));
		// GameObject gets the same trio. Action<GameObject>, Action<GameObject, int> and
		// Action<GameObject, IData, int> are three distinct keys even though all start with a
		// GameObject argument.
		dict.Add(typeof(System.Predicate<UnityEngine.GameObject>), new DelegateCreate(factory.System_Predicate_UnityEngine_GameObject));
		dict.Add(typeof(System.Action<UnityEngine.GameObject>), new DelegateCreate(factory.System_Action_UnityEngine_GameObject));
		dict.Add(typeof(System.Comparison<UnityEngine.GameObject>), new DelegateCreate(factory.System_Comparison_UnityEngine_GameObject));
		dict.Add(typeof(System.Func<TordeZo.ProgressInfo, string>), new DelegateCreate(factory.System_Func_TordeZo_ProgressInfo_string));
		// Action<double, double> takes two doubles. Neither a float pair nor a single-double
		// Action has an entry, so callbacks typed that way would need lines of their own in all
		// four blocks.
		dict.Add(typeof(System.Action<double, double>), new DelegateCreate(factory.System_Action_double_double));
		// A three-argument Action is the generic type Action`3, unrelated to the Action`2 on the
		// next line. The number of arguments picks the key just as each argument type does.
		dict.Add(typeof(System.Action<UnityEngine.GameObject, TordeZo.IData, int>), new DelegateCreate(factory.System_Action_UnityEngine_GameObject_TordeZo_IData_int));
		dict.Add(typeof(System.Action<UnityEngine.GameObject, int>), new DelegateCreate(factory.System_Action_UnityEngine_GameObject_int));
		// Action<UnityEngine.AudioClip> is the last System delegate entry. The entries after it
		// run through DOTween types, then Unity's nested delegate types, then the TordeZo one,
		// then UnityEngine.Events, and the three trait blocks below repeat that order.
		dict.Add(typeof(System.Action<UnityEngine.AudioClip>), new DelegateCreate(factory.System_Action_UnityEngine_AudioClip));
		// TweenCallback takes no arguments and returns nothing, like System.Action at the top and
		// the nongeneric UnityAction further down; these are three distinct keys, each mapped to
		// its own factory member.
		dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateCreate(factory.DG_Tweening_TweenCallback));
		// Fifteen DOGetter<T> entries run from here to RectOffset. The DOSetter<T> list after them
		// uses the same fifteen type arguments in the same order, so every getter type listed has
		// a matching setter type, yet each getter and setter with the same T is still two keys and
		// two factory members.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
		// Vector2 is registered only through the Surrogates wrapper, so a
		// DOGetter<UnityEngine.Vector2> has no entry in this table.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper));
		// Vector3 is the one vector type listed in both forms: DOGetter<UnityEngine.Vector3> here
		// and DOGetter<Vector3Wrapper> on the next line are separate keys with separate factory
		// members.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper));
		// Vector4, Quaternion and Color, like Vector2, appear only as their Surrogates wrapper
		// types, in the getter list and in the setter list alike.
		dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
		dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
		// The setters begin here. The first seven cover float, double, int, uint, long, ulong and
		// string as in the getter list, and each signed and unsigned pair, such as int and uint or
		// long and ulong, gives two keys, not one.
		dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper));
		// As in the getter list, the plain Vector3 setter sits between the Vector2 and Vector3
		// wrapper setters. Because the four blocks follow one order, lining them up shows whether
		// any type lacks one of its four lines.
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
		dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
		// Delegate types nested in Unity classes start here. Each is written with its enclosing
		// class, as in Camera.CameraCallback, because a nested type is not reached through a using
		// directive for its namespace alone.
		dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
		dict.Add(typeof(UnityEngine.RectTransform.ReapplyDrivenProperties), new DelegateCreate(factory.UnityEngine_RectTransform_ReapplyDrivenProperties));
		dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
		dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateCreate(factory.UnityEngine_Application_LogCallback));
		// AudioClip.PCMReaderCallback and AudioClip.PCMSetPositionCallback both belong to
		// AudioClip but are separate types. In Unity the reader receives a float array and the
		// set-position callback an int, so they differ in signature as well.
		dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
		dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
		// In Unity, InputField.OnValidateInput takes the current text, an index and the added
		// character and returns a char. That makes it one of the entries whose delegate hands a
		// value back, alongside the Func, Predicate, Comparison and DOGetter keys.
		dict.Add(typeof(UnityEngine.UI.InputField.OnValidateInput), new DelegateCreate(factory.UnityEngine_UI_InputField_OnValidateInput));
		// The full path names the type nested in TordeZo.EventListener. A bare Delegate would not
		// reach it, since using TordeZo brings in a namespace's top-level types and not types
		// nested inside a class.
		dict.Add(typeof(TordeZo.EventListener.Delegate), new DelegateCreate(factory.TordeZo_EventListener_Delegate));
		// The nongeneric UnityAction is distinct from each generic UnityAction<T> below, and
		// UnityAction<T> for different T are distinct again, so the six UnityAction lines are six
		// keys.
		dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateCreate(factory.UnityEngine_Events_UnityAction));
		dict.Add(typeof(UnityEngine.Events.UnityAction<TordeZo.IData>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_TordeZo_IData));
		dict.Add(typeof(UnityEngine.Events.UnityAction<int>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_int));
		// UnityAction<float> and UnityAction<int> are separate keys even though C# converts int to
		// float implicitly; conversions between argument types play no part in matching delegate
		// types.
		dict.Add(typeof(UnityEngine.Events.UnityAction<float>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_float));
		// The argument is exactly BaseEventData. An event delegate declared with a subclass such
		// as PointerEventData would be another closed type and has no line here.
		dict.Add(typeof(UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData));
		// UnityAction<bool> is the last of the 68 keys, and each of the three blocks below closes
		// on this same type.
		dict.Add(typeof(UnityEngine.Events.UnityAction<bool>), new DelegateCreate(factory.UnityEngine_Events_UnityAction_bool));

		// Every closed form of a generic class, such as DelegateTraits<System.Action>, has its own
		// static state, so what Init receives here applies to System.Action alone. This route
		// serves code that knows T at compile time and needs no Type lookup. It is handed the same
		// factory members that were wrapped for dict above, so both routes reach one member per
		// type.
		LuaInterface.DelegateTraits<System.Action>.Init(factory.System_Action);
		LuaInterface.DelegateTraits<System.Func<int, int>>.Init(factory.System_Func_int_int);
		LuaInterface.DelegateTraits<System.Predicate<int>>.Init(factory.System_Predicate_int);
		LuaInterface.DelegateTraits<System.Action<int>>.Init(factory.System_Action_int);
		LuaInterface.DelegateTraits<System.Comparison<int>>.Init(factory.System_Comparison_int);
		LuaInterface.DelegateTraits<System.Func<TordeZo.IData, bool>>.Init(factory.System_Func_TordeZo_IData_bool);
		LuaInterface.DelegateTraits<System.Func<string, UnityEngine.Sprite>>.Init(factory.System_Func_string_UnityEngine_Sprite);
		LuaInterface.DelegateTraits<System.Action<UnityEngine.UI.Image, string>>.Init(factory.System_Action_UnityEngine_UI_Image_string);
		LuaInterface.DelegateTraits<System.Action<TordeZo.Data>>.Init(factory.System_Action_TordeZo_Data);
		LuaInterface.DelegateTraits<System.Predicate<string>>.Init(factory.System_Predicate_string);
		LuaInterface.DelegateTraits<System.Action<string>>.Init(factory.System_Action_string);
		LuaInterface.DelegateTraits<System.Comparison<string>>.Init(factory.System_Comparison_string);
		LuaInterface.DelegateTraits<System.Predicate<TordeZo.IData>>.Init(factory.System_Predicate_TordeZo_IData);
		LuaInterface.DelegateTraits<System.Action<TordeZo.IData>>.Init(factory.System_Action_TordeZo_IData);
		LuaInterface.DelegateTraits<System.Comparison<TordeZo.IData>>.Init(factory.System_Comparison_TordeZo_IData);
		LuaInterface.DelegateTraits<System.Predicate<UnityEngine.GameObject>>.Init(factory.System_Predicate_UnityEngine_GameObject);
		LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject>>.Init(factory.System_Action_UnityEngine_GameObject);
		LuaInterface.DelegateTraits<System.Comparison<UnityEngine.GameObject>>.Init(factory.System_Comparison_UnityEngine_GameObject);
		LuaInterface.DelegateTraits<System.Func<TordeZo.ProgressInfo, string>>.Init(factory.System_Func_TordeZo_ProgressInfo_string);
		LuaInterface.DelegateTraits<System.Action<double, double>>.Init(factory.System_Action_double_double);
		LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, TordeZo.IData, int>>.Init(factory.System_Action_UnityEngine_GameObject_TordeZo_IData_int);
		LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, int>>.Init(factory.System_Action_UnityEngine_GameObject_int);
		LuaInterface.DelegateTraits<System.Action<UnityEngine.AudioClip>>.Init(factory.System_Action_UnityEngine_AudioClip);
		// The DOTween entries restart here in the same order as in dict: TweenCallback, then
		// fifteen getters, then fifteen setters with matching type arguments.
		LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Init(factory.DG_Tweening_TweenCallback);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Init(factory.DG_Tweening_Core_DOGetter_float);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Init(factory.DG_Tweening_Core_DOGetter_double);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Init(factory.DG_Tweening_Core_DOGetter_int);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Init(factory.DG_Tweening_Core_DOGetter_uint);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Init(factory.DG_Tweening_Core_DOGetter_long);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(factory.DG_Tweening_Core_DOGetter_ulong);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Init(factory.DG_Tweening_Core_DOGetter_string);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(factory.DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Init(factory.DG_Tweening_Core_DOSetter_float);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Init(factory.DG_Tweening_Core_DOSetter_double);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Init(factory.DG_Tweening_Core_DOSetter_int);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Init(factory.DG_Tweening_Core_DOSetter_uint);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Init(factory.DG_Tweening_Core_DOSetter_long);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(factory.DG_Tweening_Core_DOSetter_ulong);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Init(factory.DG_Tweening_Core_DOSetter_string);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(factory.DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(factory.UnityEngine_Camera_CameraCallback);
		LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.UnityEngine_RectTransform_ReapplyDrivenProperties);
		LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.UnityEngine_Application_AdvertisingIdentifierCallback);
		LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Init(factory.UnityEngine_Application_LogCallback);
		LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.UnityEngine_AudioClip_PCMReaderCallback);
		LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.UnityEngine_AudioClip_PCMSetPositionCallback);
		LuaInterface.DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.UnityEngine_UI_InputField_OnValidateInput);
		// The nested TordeZo type is again written in full so that the type argument names the
		// type inside EventListener.
		LuaInterface.DelegateTraits<TordeZo.EventListener.Delegate>.Init(factory.TordeZo_EventListener_Delegate);
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Init(factory.UnityEngine_Events_UnityAction);
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<TordeZo.IData>>.Init(factory.UnityEngine_Events_UnityAction_TordeZo_IData);
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<int>>.Init(factory.UnityEngine_Events_UnityAction_int);
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<float>>.Init(factory.UnityEngine_Events_UnityAction_float);
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Init(factory.UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData);
		// This is the last DelegateTraits line. Each of the 68 types now has its dict entry and
		// its DelegateTraits setup, and the two blocks below must still run for the check and push
		// routes.
		LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Init(factory.UnityEngine_Events_UnityAction_bool);

        // TypeTraits<T>.Init receives the Check_ member for T rather than the plain member used
        // above. Each closed TypeTraits<T> has separate static state, so Check_System_Action is
        // set for System.Action only and does not carry over to TweenCallback or UnityAction,
        // although those share its shape.
        LuaInterface.TypeTraits<System.Action>.Init(factory.Check_System_Action);
		LuaInterface.TypeTraits<System.Func<int, int>>.Init(factory.Check_System_Func_int_int);
		LuaInterface.TypeTraits<System.Predicate<int>>.Init(factory.Check_System_Predicate_int);
		LuaInterface.TypeTraits<System.Action<int>>.Init(factory.Check_System_Action_int);
		LuaInterface.TypeTraits<System.Comparison<int>>.Init(factory.Check_System_Comparison_int);
		LuaInterface.TypeTraits<System.Func<TordeZo.IData, bool>>.Init(factory.Check_System_Func_TordeZo_IData_bool);
		LuaInterface.TypeTraits<System.Func<string, UnityEngine.Sprite>>.Init(factory.Check_System_Func_string_UnityEngine_Sprite);
		LuaInterface.TypeTraits<System.Action<UnityEngine.UI.Image, string>>.Init(factory.Check_System_Action_UnityEngine_UI_Image_string);
		LuaInterface.TypeTraits<System.Action<TordeZo.Data>>.Init(factory.Check_System_Action_TordeZo_Data);
		LuaInterface.TypeTraits<System.Predicate<string>>.Init(factory.Check_System_Predicate_string);
		LuaInterface.TypeTraits<System.Action<string>>.Init(factory.Check_System_Action_string);
		LuaInterface.TypeTraits<System.Comparison<string>>.Init(factory.Check_System_Comparison_string);
		LuaInterface.TypeTraits<System.Predicate<TordeZo.IData>>.Init(factory.Check_System_Predicate_TordeZo_IData);
		LuaInterface.TypeTraits<System.Action<TordeZo.IData>>.Init(factory.Check_System_Action_TordeZo_IData);
		LuaInterface.TypeTraits<System.Comparison<TordeZo.IData>>.Init(factory.Check_System_Comparison_TordeZo_IData);
		LuaInterface.TypeTraits<System.Predicate<UnityEngine.GameObject>>.Init(factory.Check_System_Predicate_UnityEngine_GameObject);
		LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject>>.Init(factory.Check_System_Action_UnityEngine_GameObject);
		LuaInterface.TypeTraits<System.Comparison<UnityEngine.GameObject>>.Init(factory.Check_System_Comparison_UnityEngine_GameObject);
		LuaInterface.TypeTraits<System.Func<TordeZo.ProgressInfo, string>>.Init(factory.Check_System_Func_TordeZo_ProgressInfo_string);
		LuaInterface.TypeTraits<System.Action<double, double>>.Init(factory.Check_System_Action_double_double);
		LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject, TordeZo.IData, int>>.Init(factory.Check_System_Action_UnityEngine_GameObject_TordeZo_IData_int);
		LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject, int>>.Init(factory.Check_System_Action_UnityEngine_GameObject_int);
		LuaInterface.TypeTraits<System.Action<UnityEngine.AudioClip>>.Init(factory.Check_System_Action_UnityEngine_AudioClip);
		LuaInterface.TypeTraits<DG.Tweening.TweenCallback>.Init(factory.Check_DG_Tweening_TweenCallback);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<float>>.Init(factory.Check_DG_Tweening_Core_DOGetter_float);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<double>>.Init(factory.Check_DG_Tweening_Core_DOGetter_double);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<int>>.Init(factory.Check_DG_Tweening_Core_DOGetter_int);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<uint>>.Init(factory.Check_DG_Tweening_Core_DOGetter_uint);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<long>>.Init(factory.Check_DG_Tweening_Core_DOGetter_long);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(factory.Check_DG_Tweening_Core_DOGetter_ulong);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<string>>.Init(factory.Check_DG_Tweening_Core_DOGetter_string);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(factory.Check_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<float>>.Init(factory.Check_DG_Tweening_Core_DOSetter_float);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<double>>.Init(factory.Check_DG_Tweening_Core_DOSetter_double);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<int>>.Init(factory.Check_DG_Tweening_Core_DOSetter_int);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<uint>>.Init(factory.Check_DG_Tweening_Core_DOSetter_uint);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<long>>.Init(factory.Check_DG_Tweening_Core_DOSetter_long);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(factory.Check_DG_Tweening_Core_DOSetter_ulong);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<string>>.Init(factory.Check_DG_Tweening_Core_DOSetter_string);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
		// The plain Vector3 setter again sits between the Vector2 and Vector3 wrapper setters, so
		// it gets its own Check_ member rather than sharing the wrapper's.
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Init(factory.Check_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		LuaInterface.TypeTraits<UnityEngine.Camera.CameraCallback>.Init(factory.Check_UnityEngine_Camera_CameraCallback);
		LuaInterface.TypeTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Init(factory.Check_UnityEngine_RectTransform_ReapplyDrivenProperties);
		LuaInterface.TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback);
		LuaInterface.TypeTraits<UnityEngine.Application.LogCallback>.Init(factory.Check_UnityEngine_Application_LogCallback);
		LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMReaderCallback);
		LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback);
		LuaInterface.TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Init(factory.Check_UnityEngine_UI_InputField_OnValidateInput);
		LuaInterface.TypeTraits<TordeZo.EventListener.Delegate>.Init(factory.Check_TordeZo_EventListener_Delegate);
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction>.Init(factory.Check_UnityEngine_Events_UnityAction);
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<TordeZo.IData>>.Init(factory.Check_UnityEngine_Events_UnityAction_TordeZo_IData);
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<int>>.Init(factory.Check_UnityEngine_Events_UnityAction_int);
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<float>>.Init(factory.Check_UnityEngine_Events_UnityAction_float);
		// Member names follow one rule: the full type path with dots and generic brackets replaced
		// by underscores. For example,
		// UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> becomes
		// Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData.
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Init(factory.Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData);
		LuaInterface.TypeTraits<UnityEngine.Events.UnityAction<bool>>.Init(factory.Check_UnityEngine_Events_UnityAction_bool);

        // Unlike the two blocks above, this one assigns rather than calling Init:
        // StackTraits<T>.Push is a static member set once per closed type. Calling Register again
        // assigns the same Push_ member to each type a second time.
        LuaInterface.StackTraits<System.Action>.Push = factory.Push_System_Action;
		LuaInterface.StackTraits<System.Func<int, int>>.Push = factory.Push_System_Func_int_int;
		LuaInterface.StackTraits<System.Predicate<int>>.Push = factory.Push_System_Predicate_int;
		LuaInterface.StackTraits<System.Action<int>>.Push = factory.Push_System_Action_int;
		LuaInterface.StackTraits<System.Comparison<int>>.Push = factory.Push_System_Comparison_int;
		LuaInterface.StackTraits<System.Func<TordeZo.IData, bool>>.Push = factory.Push_System_Func_TordeZo_IData_bool;
		LuaInterface.StackTraits<System.Func<string, UnityEngine.Sprite>>.Push = factory.Push_System_Func_string_UnityEngine_Sprite;
		LuaInterface.StackTraits<System.Action<UnityEngine.UI.Image, string>>.Push = factory.Push_System_Action_UnityEngine_UI_Image_string;
		LuaInterface.StackTraits<System.Action<TordeZo.Data>>.Push = factory.Push_System_Action_TordeZo_Data;
		LuaInterface.StackTraits<System.Predicate<string>>.Push = factory.Push_System_Predicate_string;
		LuaInterface.StackTraits<System.Action<string>>.Push = factory.Push_System_Action_string;
		LuaInterface.StackTraits<System.Comparison<string>>.Push = factory.Push_System_Comparison_string;
		LuaInterface.StackTraits<System.Predicate<TordeZo.IData>>.Push = factory.Push_System_Predicate_TordeZo_IData;
		LuaInterface.StackTraits<System.Action<TordeZo.IData>>.Push = factory.Push_System_Action_TordeZo_IData;
		LuaInterface.StackTraits<System.Comparison<TordeZo.IData>>.Push = factory.Push_System_Comparison_TordeZo_IData;
		LuaInterface.StackTraits<System.Predicate<UnityEngine.GameObject>>.Push = factory.Push_System_Predicate_UnityEngine_GameObject;
		LuaInterface.StackTraits<System.Action<UnityEngine.GameObject>>.Push = factory.Push_System_Action_UnityEngine_GameObject;
		LuaInterface.StackTraits<System.Comparison<UnityEngine.GameObject>>.Push = factory.Push_System_Comparison_UnityEngine_GameObject;
		LuaInterface.StackTraits<System.Func<TordeZo.ProgressInfo, string>>.Push = factory.Push_System_Func_TordeZo_ProgressInfo_string;
		LuaInterface.StackTraits<System.Action<double, double>>.Push = factory.Push_System_Action_double_double;
		LuaInterface.StackTraits<System.Action<UnityEngine.GameObject, TordeZo.IData, int>>.Push = factory.Push_System_Action_UnityEngine_GameObject_TordeZo_IData_int;
		LuaInterface.StackTraits<System.Action<UnityEngine.GameObject, int>>.Push = factory.Push_System_Action_UnityEngine_GameObject_int;
		LuaInterface.StackTraits<System.Action<UnityEngine.AudioClip>>.Push = factory.Push_System_Action_UnityEngine_AudioClip;
		LuaInterface.StackTraits<DG.Tweening.TweenCallback>.Push = factory.Push_DG_Tweening_TweenCallback;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<float>>.Push = factory.Push_DG_Tweening_Core_DOGetter_float;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<double>>.Push = factory.Push_DG_Tweening_Core_DOGetter_double;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<int>>.Push = factory.Push_DG_Tweening_Core_DOGetter_int;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<uint>>.Push = factory.Push_DG_Tweening_Core_DOGetter_uint;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<long>>.Push = factory.Push_DG_Tweening_Core_DOGetter_long;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<ulong>>.Push = factory.Push_DG_Tweening_Core_DOGetter_ulong;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<string>>.Push = factory.Push_DG_Tweening_Core_DOGetter_string;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Push = factory.Push_DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect;
		LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<float>>.Push = factory.Push_DG_Tweening_Core_DOSetter_float;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<double>>.Push = factory.Push_DG_Tweening_Core_DOSetter_double;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<int>>.Push = factory.Push_DG_Tweening_Core_DOSetter_int;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<uint>>.Push = factory.Push_DG_Tweening_Core_DOSetter_uint;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<long>>.Push = factory.Push_DG_Tweening_Core_DOSetter_long;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<ulong>>.Push = factory.Push_DG_Tweening_Core_DOSetter_ulong;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<string>>.Push = factory.Push_DG_Tweening_Core_DOSetter_string;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Push = factory.Push_DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect;
		LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
		LuaInterface.StackTraits<UnityEngine.Camera.CameraCallback>.Push = factory.Push_UnityEngine_Camera_CameraCallback;
		LuaInterface.StackTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Push = factory.Push_UnityEngine_RectTransform_ReapplyDrivenProperties;
		LuaInterface.StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback;
		LuaInterface.StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
		LuaInterface.StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMReaderCallback;
		LuaInterface.StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback;
		LuaInterface.StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = factory.Push_UnityEngine_UI_InputField_OnValidateInput;
		LuaInterface.StackTraits<TordeZo.EventListener.Delegate>.Push = factory.Push_TordeZo_EventListener_Delegate;
		// The nongeneric UnityAction and the five closed UnityAction<T> types each get their own
		// Push assignment, matching their six separate keys in dict.
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction<TordeZo.IData>>.Push = factory.Push_UnityEngine_Events_UnityAction_TordeZo_IData;
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction<int>>.Push = factory.Push_UnityEngine_Events_UnityAction_int;
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction<float>>.Push = factory.Push_UnityEngine_Events_UnityAction_float;
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData;
		// This assignment completes the fourth block. When Register returns, each of the 68 types
		// has a dict entry plus a DelegateTraits, a TypeTraits and a StackTraits registration, 272
		// registrations in all.
		LuaInterface.StackTraits<UnityEngine.Events.UnityAction<bool>>.Push = factory.Push_UnityEngine_Events_UnityAction_bool;
	}

}

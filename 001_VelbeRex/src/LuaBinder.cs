/*
 * Builds the Lua view of C# types for a tolua state. A background thread opens nested modules
 * (DG.Tweening, UnityEngine, VelbeRex.CYTERIA, System, TordeZo) and calls each wrap class's
 * Register inside its module. It also adds delegate factory functions, queues a few UnityEngine
 * types as preloads that load on first require, and finally runs DelegateFactory.Init. Bind is the
 * coroutine callers start. It hands the state to that thread through the static _luaState, polls
 * the _isDone flag once per frame, and runs the callback only after the thread has set it. Every
 * delegate factory shares one shape: argument 1 must be a Lua function, an optional table in
 * argument 2 becomes its self, and the resulting C# delegate is pushed as the single result.
 */
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Holds no instance state. The two static fields below carry one binding job at a time from Bind
/// to RegisterThread, and the lock object at the end of the class guards Bind's hand-over.
/// </summary>
public static class LuaBinder {
	/// <summary>
	/// Completion flag for the current job. Bind clears it before the worker starts, RegisterThread
	/// sets it as its very last statement, and Bind's wait loops read it. Together with _luaState
	/// it tells a new Bind whether an earlier job is still running.
	/// </summary>
	static bool _isDone;
	/// <summary>
	/// State handed to the worker thread. It is never reset to null, so a non-null value with
	/// _isDone true means the previous job has finished.
	/// </summary>
	static LuaInterface.LuaState _luaState;
	/// <summary>
	/// Coroutine for a MonoBehaviour to run; it spans several frames. It only finishes after every
	/// module, every preload entry and DelegateFactory.Init have completed on the worker. The
	/// callback is invoked once, without a null check, on the thread that drives the coroutine.
	/// </summary>
	public static IEnumerator Bind(LuaInterface.LuaState L, System.Action callback)	{
		float t = Time.realtimeSinceStartup;
		// The lock lets a second Bind on the same thread in, so a Bind started while another still
		// waits for its worker first waits here until that worker has finished.
		while (_luaState != null && !_isDone)	{
			yield return new WaitForEndOfFrame();
		}
		// Everything from clearing the flag to seeing it set again happens inside this block, so
		// the shared fields are not replaced while the worker is using them.
		lock (_lockd)	{
			// Cleared before the thread exists. If it stayed true from the last job, the wait loop
			// below would end at once while registration was still running.
			_isDone = false;
			// Must be assigned before Start, because RegisterThread copies this field on its first
			// line.
			_luaState = L;
			// IsBackground keeps this thread from holding the process open if the application
			// quits in the middle of registration.
			System.Threading.Thread aThread = new System.Threading.Thread(RegisterThread)	{ IsBackground = true };
			aThread.Start();
			// Polls once per frame, so Unity's main thread is never blocked while the worker
			// registers types.
			while (!_isDone)	{
				yield return new WaitForEndOfFrame();
			}
		}
		// Reached only after _isDone is true, and after the lock block has been left.
		callback();
	}
	/// <summary>
	/// Worker body, run only on the thread started by Bind; it takes its state from _luaState and
	/// nowhere else. BeginModule and EndModule calls must balance: each EndModule closes the most
	/// recently opened module. A class registered while the wrong module is open ends up at a
	/// different Lua path.
	/// </summary>
	static void RegisterThread()	{
		// Local copy of the shared field, used for the whole pass.
		LuaInterface.LuaState L = _luaState;
		// A null name opens the root, so the modules below become globals such as DG, UnityEngine,
		// VelbeRex, System and TordeZo. The matching close is the last EndModule before
		// preloading.
		L.BeginModule(null);
		// DG.Tweening holds the tween wraps and the TweenCallback factory. One level deeper, Core
		// holds the getter and setter factories.
		L.BeginModule("DG");
		L.BeginModule("Tweening");
		DG_Tweening_DOTweenWrap.Register(L);
		DG_Tweening_TweenWrap.Register(L);
		DG_Tweening_SequenceWrap.Register(L);
		DG_Tweening_TweenerWrap.Register(L);
		DG_Tweening_EaseWrap.Register(L);
		DG_Tweening_RotateModeWrap.Register(L);
		DG_Tweening_LoopTypeWrap.Register(L);
		DG_Tweening_PathModeWrap.Register(L);
		DG_Tweening_PathTypeWrap.Register(L);
		DG_Tweening_ScrambleModeWrap.Register(L);
		// Registered as a plain function, not a class. Lua calls DG.Tweening.TweenCallback(fn) to
		// turn a function into a C# delegate.
		L.RegFunction("TweenCallback", DG_Tweening_TweenCallback);
		// Core stays open inside Tweening. Its factories come in pairs per value type, DOGetter_T
		// and DOSetter_T, matching DOTween's To, which takes a getter and a setter of one type.
		L.BeginModule("Core");
		L.RegFunction("DOGetter_float", DG_Tweening_Core_DOGetter_float);
		L.RegFunction("DOSetter_float", DG_Tweening_Core_DOSetter_float);
		L.RegFunction("DOGetter_double", DG_Tweening_Core_DOGetter_double);
		L.RegFunction("DOSetter_double", DG_Tweening_Core_DOSetter_double);
		L.RegFunction("DOGetter_int", DG_Tweening_Core_DOGetter_int);
		L.RegFunction("DOSetter_int", DG_Tweening_Core_DOSetter_int);
		L.RegFunction("DOGetter_uint", DG_Tweening_Core_DOGetter_uint);
		L.RegFunction("DOSetter_uint", DG_Tweening_Core_DOSetter_uint);
		L.RegFunction("DOGetter_long", DG_Tweening_Core_DOGetter_long);
		L.RegFunction("DOSetter_long", DG_Tweening_Core_DOSetter_long);
		L.RegFunction("DOGetter_ulong", DG_Tweening_Core_DOGetter_ulong);
		L.RegFunction("DOSetter_ulong", DG_Tweening_Core_DOSetter_ulong);
		L.RegFunction("DOGetter_string", DG_Tweening_Core_DOGetter_string);
		L.RegFunction("DOSetter_string", DG_Tweening_Core_DOSetter_string);
		L.RegFunction("DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper", DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
		L.RegFunction("DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper", DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper);
		L.RegFunction("DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper", DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
		L.RegFunction("DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper", DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper);
		L.RegFunction("DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper", DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
		L.RegFunction("DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper", DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper);
		L.RegFunction("DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper", DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
		L.RegFunction("DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper", DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper);
		L.RegFunction("DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper", DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper);
		L.RegFunction("DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper", DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper);
		L.RegFunction("DOGetter_UnityEngine_Rect", DG_Tweening_Core_DOGetter_UnityEngine_Rect);
		L.RegFunction("DOSetter_UnityEngine_Rect", DG_Tweening_Core_DOSetter_UnityEngine_Rect);
		L.RegFunction("DOGetter_UnityEngine_RectOffset", DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
		L.RegFunction("DOSetter_UnityEngine_RectOffset", DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
		L.RegFunction("DOGetter_UnityEngine_Vector3", DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
		L.RegFunction("DOSetter_UnityEngine_Vector3", DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
		// Closes Core; the next two calls close Tweening and then DG, returning to the root.
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// UnityEngine receives the engine classes. Nested modules follow for UI, Events,
		// EventSystems and Experimental.Director, plus modules for outer types whose nested
		// delegates get factories.
		L.BeginModule("UnityEngine");
		UnityEngine_ComponentWrap.Register(L);
		UnityEngine_TransformWrap.Register(L);
		UnityEngine_MaterialWrap.Register(L);
		UnityEngine_CameraWrap.Register(L);
		UnityEngine_AudioSourceWrap.Register(L);
		UnityEngine_RectTransformWrap.Register(L);
		UnityEngine_CanvasGroupWrap.Register(L);
		UnityEngine_AnimatorWrap.Register(L);
		UnityEngine_TextMeshWrap.Register(L);
		UnityEngine_GameObjectWrap.Register(L);
		UnityEngine_ApplicationWrap.Register(L);
		UnityEngine_TimeWrap.Register(L);
		UnityEngine_TextureWrap.Register(L);
		UnityEngine_ScreenWrap.Register(L);
		UnityEngine_CameraClearFlagsWrap.Register(L);
		UnityEngine_AudioClipWrap.Register(L);
		UnityEngine_AssetBundleWrap.Register(L);
		UnityEngine_ParticleSystemWrap.Register(L);
		UnityEngine_InputWrap.Register(L);
		UnityEngine_KeyCodeWrap.Register(L);
		UnityEngine_SpaceWrap.Register(L);
		UnityEngine_AnimationBlendModeWrap.Register(L);
		UnityEngine_QueueModeWrap.Register(L);
		UnityEngine_PlayModeWrap.Register(L);
		UnityEngine_WrapModeWrap.Register(L);
		UnityEngine_PlayerPrefsWrap.Register(L);
		UnityEngine_RectWrap.Register(L);
		UnityEngine_TextAnchorWrap.Register(L);
		UnityEngine_SpriteWrap.Register(L);
		UnityEngine_BehaviourWrap.Register(L);
		UnityEngine_MonoBehaviourWrap.Register(L);
		UnityEngine_RendererWrap.Register(L);
		UnityEngine_TrackedReferenceWrap.Register(L);
		UnityEngine_ScriptableObjectWrap.Register(L);
		// UI is opened inside UnityEngine, so these classes are reached as UnityEngine.UI.Image
		// and so on.
		L.BeginModule("UI");
		UnityEngine_UI_ImageWrap.Register(L);
		UnityEngine_UI_ScrollRectWrap.Register(L);
		UnityEngine_UI_TextWrap.Register(L);
		UnityEngine_UI_SliderWrap.Register(L);
		UnityEngine_UI_SelectableWrap.Register(L);
		UnityEngine_UI_ButtonWrap.Register(L);
		UnityEngine_UI_ToggleWrap.Register(L);
		UnityEngine_UI_ToggleGroupWrap.Register(L);
		UnityEngine_UI_InputFieldWrap.Register(L);
		UnityEngine_UI_DropdownWrap.Register(L);
		UnityEngine_UI_VerticalLayoutGroupWrap.Register(L);
		UnityEngine_UI_HorizontalLayoutGroupWrap.Register(L);
		UnityEngine_UI_GridLayoutGroupWrap.Register(L);
		UnityEngine_UI_MaskableGraphicWrap.Register(L);
		UnityEngine_UI_GraphicWrap.Register(L);
		UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap.Register(L);
		UnityEngine_UI_LayoutGroupWrap.Register(L);
		// Nested types of Slider and Dropdown go into modules named after their outer class, which
		// gives UnityEngine.UI.Slider.SliderEvent.
		L.BeginModule("Slider");
		UnityEngine_UI_Slider_SliderEventWrap.Register(L);
		L.EndModule();
		L.BeginModule("Dropdown");
		UnityEngine_UI_Dropdown_DropdownEventWrap.Register(L);
		L.EndModule();
		// Only the OnValidateInput delegate factory is placed under InputField.
		L.BeginModule("InputField");
		L.RegFunction("OnValidateInput", UnityEngine_UI_InputField_OnValidateInput);
		L.EndModule();
		// Closes UI. The modules that follow are siblings of UI inside UnityEngine.
		L.EndModule();
		// Events gets the UnityEvent wraps and the UnityAction factories that produce listeners
		// for them.
		L.BeginModule("Events");
		UnityEngine_Events_UnityEventWrap.Register(L);
		UnityEngine_Events_UnityEventBaseWrap.Register(L);
		UnityEngine_Events_UnityEvent_floatWrap.Register(L);
		UnityEngine_Events_UnityEvent_intWrap.Register(L);
		// UnityAction with no type argument keeps the bare name, and each generic form adds its
		// argument. UnityAction<bool> is UnityAction_bool, and UnityAction<TordeZo.IData> is
		// UnityAction_TordeZo_IData.
		L.RegFunction("UnityAction", UnityEngine_Events_UnityAction);
		L.RegFunction("UnityAction_TordeZo_IData", UnityEngine_Events_UnityAction_TordeZo_IData);
		L.RegFunction("UnityAction_float", UnityEngine_Events_UnityAction_float);
		L.RegFunction("UnityAction_int", UnityEngine_Events_UnityAction_int);
		L.RegFunction("UnityAction_UnityEngine_EventSystems_BaseEventData", UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData);
		L.RegFunction("UnityAction_bool", UnityEngine_Events_UnityAction_bool);
		L.EndModule();
		// EventSystems sits beside Events inside UnityEngine.
		L.BeginModule("EventSystems");
		UnityEngine_EventSystems_EventTriggerWrap.Register(L);
		UnityEngine_EventSystems_EventTriggerTypeWrap.Register(L);
		UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
		UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
		UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
		UnityEngine_EventSystems_AbstractEventDataWrap.Register(L);
		L.EndModule();
		// Two levels are opened and then closed together, which gives
		// UnityEngine.Experimental.Director.DirectorPlayer.
		L.BeginModule("Experimental");
		L.BeginModule("Director");
		UnityEngine_Experimental_Director_DirectorPlayerWrap.Register(L);
		L.EndModule();
		L.EndModule();
		// Each short module here holds factories for a delegate nested in an engine class, such as
		// UnityEngine.Camera.CameraCallback.
		L.BeginModule("Camera");
		L.RegFunction("CameraCallback", UnityEngine_Camera_CameraCallback);
		L.EndModule();
		L.BeginModule("RectTransform");
		L.RegFunction("ReapplyDrivenProperties", UnityEngine_RectTransform_ReapplyDrivenProperties);
		L.EndModule();
		L.BeginModule("Application");
		L.RegFunction("AdvertisingIdentifierCallback", UnityEngine_Application_AdvertisingIdentifierCallback);
		L.RegFunction("LogCallback", UnityEngine_Application_LogCallback);
		L.EndModule();
		L.BeginModule("AudioClip");
		L.RegFunction("PCMReaderCallback", UnityEngine_AudioClip_PCMReaderCallback);
		L.RegFunction("PCMSetPositionCallback", UnityEngine_AudioClip_PCMSetPositionCallback);
		L.EndModule();
		// Closes UnityEngine, back at the root.
		L.EndModule();
		// Game-side types, nested as VelbeRex.CYTERIA with UI and Highlights below it. Highlights
		// holds its own Utils and Waypoint submodules.
		L.BeginModule("VelbeRex");
		L.BeginModule("CYTERIA");
		VelbeRex_CYTERIA_SoundManagerWrap.Register(L);
		VelbeRex_CYTERIA_LuaManagerWrap.Register(L);
		VelbeRex_CYTERIA_PopupManagerWrap.Register(L);
		VelbeRex_CYTERIA_SocketMessageManagerWrap.Register(L);
		VelbeRex_CYTERIA_TooltipManagerWrap.Register(L);
		VelbeRex_CYTERIA_AppWrap.Register(L);
		VelbeRex_CYTERIA_GameUtilsWrap.Register(L);
		VelbeRex_CYTERIA_AudioUtilsWrap.Register(L);
		VelbeRex_CYTERIA_SceneUtilsWrap.Register(L);
		VelbeRex_CYTERIA_LoadingProgressBarWrap.Register(L);
		VelbeRex_CYTERIA_EventUtilsWrap.Register(L);
		VelbeRex_CYTERIA_ImageLabelWrap.Register(L);
		VelbeRex_CYTERIA_AppConstWrap.Register(L);
		VelbeRex_CYTERIA_BundleConstWrap.Register(L);
		VelbeRex_CYTERIA_SoundSourceWrap.Register(L);
		VelbeRex_CYTERIA_MatchStageWrap.Register(L);
		VelbeRex_CYTERIA_MainSceneCarItemWrap.Register(L);
		// This UI is VelbeRex.CYTERIA.UI, separate from the UnityEngine.UI module opened earlier.
		L.BeginModule("UI");
		VelbeRex_CYTERIA_UI_LinkImageTextWrap.Register(L);
		VelbeRex_CYTERIA_UI_ButtonExWrap.Register(L);
		VelbeRex_CYTERIA_UI_LuaMediatorWrap.Register(L);
		VelbeRex_CYTERIA_UI_ScrollViewReusedWrap.Register(L);
		VelbeRex_CYTERIA_UI_ScrollViewFlowWrap.Register(L);
		VelbeRex_CYTERIA_UI_DataProviderWrap.Register(L);
		VelbeRex_CYTERIA_UI_DraggableItemWrap.Register(L);
		VelbeRex_CYTERIA_UI_MothEffectWrap.Register(L);
		VelbeRex_CYTERIA_UI_NotifyIconWrap.Register(L);
		VelbeRex_CYTERIA_UI_SpriteAssetWrap.Register(L);
		VelbeRex_CYTERIA_UI_SpriteTextWrap.Register(L);
		VelbeRex_CYTERIA_UI_SpriteInputFieldWrap.Register(L);
		VelbeRex_CYTERIA_UI_MovieClipWrap.Register(L);
		VelbeRex_CYTERIA_UI_GameSoundSourceWrap.Register(L);
		VelbeRex_CYTERIA_UI_MicphoneWrap.Register(L);
		VelbeRex_CYTERIA_UI_LanguageImageWrap.Register(L);
		VelbeRex_CYTERIA_UI_UIGuideManagerWrap.Register(L);
		VelbeRex_CYTERIA_UI_UIGuideItemWrap.Register(L);
		VelbeRex_CYTERIA_UI_GuideMediatorWrap.Register(L);
		VelbeRex_CYTERIA_UI_NotifyIconManagerWrap.Register(L);
		VelbeRex_CYTERIA_UI_UIFuncItemWrap.Register(L);
		VelbeRex_CYTERIA_UI_NoticeMediatorWrap.Register(L);
		L.EndModule();
		L.BeginModule("Highlights");
		VelbeRex_CYTERIA_Highlights_UIFollowWrap.Register(L);
		L.BeginModule("Utils");
		VelbeRex_CYTERIA_Highlights_Utils_CameraControllerWrap.Register(L);
		VelbeRex_CYTERIA_Highlights_Utils_FollowTargetWrap.Register(L);
		L.EndModule();
		L.BeginModule("Waypoint");
		VelbeRex_CYTERIA_Highlights_Waypoint_WaypointTrackerWrap.Register(L);
		VelbeRex_CYTERIA_Highlights_Waypoint_WaypointCircuitWrap.Register(L);
		L.EndModule();
		// Closes Highlights, then CYTERIA, then VelbeRex.
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// Delegates with several type arguments list them in order. Action<GameObject,
		// TordeZo.IData, int> is Action_UnityEngine_GameObject_TordeZo_IData_int, and Func<int,
		// int> is Func_int_int, with the result type last.
		L.BeginModule("System");
		// Convert is registered as a class directly in System, ahead of the delegate factories.
		System_ConvertWrap.Register(L);
		L.RegFunction("Action", System_Action);
		L.RegFunction("Func_TordeZo_IData_bool", System_Func_TordeZo_IData_bool);
		L.RegFunction("Predicate_int", System_Predicate_int);
		L.RegFunction("Action_int", System_Action_int);
		L.RegFunction("Comparison_int", System_Comparison_int);
		L.RegFunction("Func_int_int", System_Func_int_int);
		L.RegFunction("Func_string_UnityEngine_Sprite", System_Func_string_UnityEngine_Sprite);
		L.RegFunction("Action_UnityEngine_UI_Image_string", System_Action_UnityEngine_UI_Image_string);
		L.RegFunction("Action_TordeZo_Data", System_Action_TordeZo_Data);
		L.RegFunction("Action_UnityEngine_AudioClip", System_Action_UnityEngine_AudioClip);
		L.RegFunction("Action_double_double", System_Action_double_double);
		L.RegFunction("Predicate_string", System_Predicate_string);
		L.RegFunction("Action_string", System_Action_string);
		L.RegFunction("Comparison_string", System_Comparison_string);
		L.RegFunction("Predicate_TordeZo_IData", System_Predicate_TordeZo_IData);
		L.RegFunction("Action_TordeZo_IData", System_Action_TordeZo_IData);
		L.RegFunction("Comparison_TordeZo_IData", System_Comparison_TordeZo_IData);
		L.RegFunction("Predicate_UnityEngine_GameObject", System_Predicate_UnityEngine_GameObject);
		L.RegFunction("Action_UnityEngine_GameObject", System_Action_UnityEngine_GameObject);
		L.RegFunction("Comparison_UnityEngine_GameObject", System_Comparison_UnityEngine_GameObject);
		L.RegFunction("Action_UnityEngine_GameObject_TordeZo_IData_int", System_Action_UnityEngine_GameObject_TordeZo_IData_int);
		L.RegFunction("Action_UnityEngine_GameObject_int", System_Action_UnityEngine_GameObject_int);
		L.RegFunction("Func_TordeZo_ProgressInfo_string", System_Func_TordeZo_ProgressInfo_string);
		L.BeginModule("Text");
		System_Text_StringBuilderWrap.Register(L);
		L.EndModule();
		// Opens System.Collections.Generic. Generic is closed, then Collections, then System, by
		// the three EndModule calls after the wraps.
		L.BeginModule("Collections");
		L.BeginModule("Generic");
		// Generic collections are registered per element type. List_string and List_TordeZo_IData
		// are separate classes in Lua, and a List of any other element type gets no class from
		// this pass.
		System_Collections_Generic_List_stringWrap.Register(L);
		System_Collections_Generic_List_TordeZo_IDataWrap.Register(L);
		System_Collections_Generic_List_UnityEngine_GameObjectWrap.Register(L);
		System_Collections_Generic_Dictionary_string_TordeZo_DataWrap.Register(L);
		System_Collections_Generic_KeyValuePair_string_TordeZo_DataWrap.Register(L);
		// Closes Generic, then Collections, then System.
		L.EndModule();
		L.EndModule();
		L.EndModule();
		// TordeZo gets its classes, its closed generic base classes (named with their type
		// arguments) and one nested delegate module.
		L.BeginModule("TordeZo");
		TordeZo_CoroutineProviderWrap.Register(L);
		TordeZo_ResourceManagerWrap.Register(L);
		TordeZo_NetworkManagerWrap.Register(L);
		TordeZo_LanguageManagerWrap.Register(L);
		TordeZo_UIManagerWrap.Register(L);
		TordeZo_EventManagerWrap.Register(L);
		TordeZo_TimerManagerWrap.Register(L);
		TordeZo_ViewMediatorWrap.Register(L);
		TordeZo_ViewComponentWrap.Register(L);
		TordeZo_ListPool_stringWrap.Register(L);
		TordeZo_ListPool_TordeZo_IDataWrap.Register(L);
		TordeZo_ListPool_UnityEngine_GameObjectWrap.Register(L);
		TordeZo_DatabaseWrap.Register(L);
		TordeZo_TableWrap.Register(L);
		TordeZo_DataWrap.Register(L);
		TordeZo_EventWrap.Register(L);
		TordeZo_UtilsWrap.Register(L);
		TordeZo_TimerEventWrap.Register(L);
		TordeZo_FrameworkConstWrap.Register(L);
		TordeZo_ResourceItemWrap.Register(L);
		TordeZo_GameObjectPoolWrap.Register(L);
		TordeZo_GameObjectPoolItemWrap.Register(L);
		TordeZo_ViewStateWrap.Register(L);
		TordeZo_DebugExWrap.Register(L);
		TordeZo_ScalableClockWrap.Register(L);
		TordeZo_ByteBufferWrap.Register(L);
		// Generic bases are registered once per closed type.
		// SingletonMono_TordeZo_CoroutineProvider and SingletonMono_TordeZo_NetworkManager are
		// therefore distinct classes in Lua.
		TordeZo_SingletonMono_TordeZo_CoroutineProviderWrap.Register(L);
		TordeZo_BaseMonoWrap.Register(L);
		TordeZo_Manager_TordeZo_ResourceManagerWrap.Register(L);
		TordeZo_Singleton_TordeZo_ResourceManagerWrap.Register(L);
		TordeZo_ManagerMono_TordeZo_NetworkManagerWrap.Register(L);
		TordeZo_SingletonMono_TordeZo_NetworkManagerWrap.Register(L);
		TordeZo_Manager_TordeZo_LanguageManagerWrap.Register(L);
		TordeZo_Singleton_TordeZo_LanguageManagerWrap.Register(L);
		TordeZo_ManagerMono_VelbeRex_CYTERIA_SoundManagerWrap.Register(L);
		TordeZo_SingletonMono_VelbeRex_CYTERIA_SoundManagerWrap.Register(L);
		TordeZo_Manager_TordeZo_UIManagerWrap.Register(L);
		TordeZo_Singleton_TordeZo_UIManagerWrap.Register(L);
		TordeZo_ManagerMono_VelbeRex_CYTERIA_LuaManagerWrap.Register(L);
		TordeZo_SingletonMono_VelbeRex_CYTERIA_LuaManagerWrap.Register(L);
		TordeZo_ManagerMono_VelbeRex_CYTERIA_PopupManagerWrap.Register(L);
		TordeZo_SingletonMono_VelbeRex_CYTERIA_PopupManagerWrap.Register(L);
		TordeZo_ManagerMono_TordeZo_EventManagerWrap.Register(L);
		TordeZo_SingletonMono_TordeZo_EventManagerWrap.Register(L);
		TordeZo_Manager_VelbeRex_CYTERIA_SocketMessageManagerWrap.Register(L);
		TordeZo_Singleton_VelbeRex_CYTERIA_SocketMessageManagerWrap.Register(L);
		TordeZo_Manager_VelbeRex_CYTERIA_TooltipManagerWrap.Register(L);
		TordeZo_Singleton_VelbeRex_CYTERIA_TooltipManagerWrap.Register(L);
		TordeZo_ManagerMono_TordeZo_TimerManagerWrap.Register(L);
		TordeZo_SingletonMono_TordeZo_TimerManagerWrap.Register(L);
		TordeZo_MediatorWrap.Register(L);
		TordeZo_NotifierWrap.Register(L);
		TordeZo_EventDispatcherWrap.Register(L);
		TordeZo_Singleton_TordeZo_ListPool_stringWrap.Register(L);
		TordeZo_Singleton_TordeZo_ListPool_TordeZo_IDataWrap.Register(L);
		TordeZo_Singleton_TordeZo_ListPool_UnityEngine_GameObjectWrap.Register(L);
		TordeZo_FacadeWrap.Register(L);
		TordeZo_ProgressBarWrap.Register(L);
		TordeZo_PoolableWrap.Register(L);
		TordeZo_SingletonMono_TordeZo_GameObjectPoolWrap.Register(L);
		TordeZo_Singleton_VelbeRex_CYTERIA_MatchStageWrap.Register(L);
		TordeZo_SingletonMono_VelbeRex_CYTERIA_UI_UIGuideManagerWrap.Register(L);
		TordeZo_SingletonMono_VelbeRex_CYTERIA_UI_NotifyIconManagerWrap.Register(L);
		TordeZo_SingletonMono_TordeZo_DebugExWrap.Register(L);
		// Module for the nested delegate TordeZo.EventListener.Delegate.
		L.BeginModule("EventListener");
		L.RegFunction("Delegate", TordeZo_EventListener_Delegate);
		L.EndModule();
		// Closes TordeZo, then the root opened by BeginModule(null). Every module above must be
		// closed before preloading starts.
		L.EndModule();
		L.EndModule();
		// Preloads are added only after every module is closed. None of the five types below is
		// registered in the pass above. Each gets a loader that runs when Lua first asks for it by
		// the given name.
		L.BeginPreLoad();
		// The name, the opener and the type travel together here. The opener must register the
		// same type it is listed with, and under the module named by the text before the last dot.
		L.AddPreLoad("UnityEngine.MeshRenderer", LuaOpen_UnityEngine_MeshRenderer, typeof(UnityEngine.MeshRenderer));
		L.AddPreLoad("UnityEngine.Animation", LuaOpen_UnityEngine_Animation, typeof(UnityEngine.Animation));
		L.AddPreLoad("UnityEngine.AnimationClip", LuaOpen_UnityEngine_AnimationClip, typeof(UnityEngine.AnimationClip));
		L.AddPreLoad("UnityEngine.AnimationState", LuaOpen_UnityEngine_AnimationState, typeof(UnityEngine.AnimationState));
		L.AddPreLoad("UnityEngine.Rigidbody", LuaOpen_UnityEngine_Rigidbody, typeof(UnityEngine.Rigidbody));
		// Ends the preload section before DelegateFactory.Init runs.
		L.EndPreLoad();
		// Runs on the worker thread after all registration and before the completion flag is set.
		DelegateFactory.Init();
		// Last statement: Bind treats this write as the signal that registration and Init are
		// complete. If any call above throws, this line is not reached and Bind keeps polling.
		_isDone = true;
	}
	/// <summary>
	/// Lua-callable factory for DG.Tweening.TweenCallback, DOTween's parameterless callback. Lua
	/// passes a function, optionally followed by a table. It gets back a C# delegate object that it
	/// can hand to C# members expecting a TweenCallback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_TweenCallback(System.IntPtr L)	{
		try {
			// Number of arguments on the Lua stack. It alone chooses between the plain form and
			// the self-bound form.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			// Argument 1 must be a Lua function; anything else fails here, before any delegate is
			// made.
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			// Exactly one argument: TweenCallback(fn) gives a delegate that calls fn alone. Any
			// other count takes the else branch, for example TweenCallback(fn, obj) or
			// TweenCallback(fn, obj, 5). That branch reads only arguments 1 and 2, so the 5 is
			// ignored.
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				// Argument 2 must be a table. It is bound to the delegate as the self for fn, so a
				// method written with colon syntax sees its object.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			// In either branch exactly one value, the delegate, was pushed.
			return 1;
		}
		catch (System.Exception e)	{
			// Any exception from the checks or from Create is turned by tolua into a Lua error, so
			// it does not escape into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for DG.Tweening.Core.DOGetter&lt;float&gt;. DOTween calls a getter to read the
	/// current value, so the delegate returned here calls fn and uses its result as that float. Lua
	/// calls it as DOGetter_float(fn) or DOGetter_float(fn, self).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_float(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			// With a count of 1 the delegate holds only fn, and argument 2 is never read.
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				// From two arguments upward the second must be a table, so DOGetter_float(fn, nil)
				// fails here and does not fall back to the plain form.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for DOSetter&lt;float&gt;. DOTween calls the setter with each new tweened value, and
	/// the delegate forwards that float to fn as its argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_float(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for double. The delegate calls fn, and DOTween reads the returned value as
	/// the current double.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_double(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for double. Each call passes the new double value on to fn.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_double(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for int, the counterpart of DOSetter_int below. Tweening an integer field
	/// needs both, one built from each factory.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_int(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for int. fn receives each intermediate int that DOTween computes while the
	/// tween runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_int(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for uint. It follows the same argument rules as the other factories: a
	/// function first, then an optional self table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_uint(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for uint. Each call hands the new unsigned value to fn.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_uint(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for long. The delegate's result comes from fn's return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_long(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for long. fn receives each new long value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_long(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for ulong, paired with DOSetter_ulong below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_ulong(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for ulong. Each new ulong value is passed on to fn.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_ulong(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for string. DOTween reads the current text from fn's return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_string(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for string. fn is called with each intermediate string while a text tween
	/// runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_string(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for DOTween's surrogate type Vector2Wrapper. The delegate type is the
	/// surrogate, not UnityEngine.Vector2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for the Vector2Wrapper surrogate. fn receives each new wrapped value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector2Wrapper(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector2Wrapper>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for the Vector3Wrapper surrogate. It is separate from
	/// DOGetter_UnityEngine_Vector3 further down, which uses the engine struct directly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for the Vector3Wrapper surrogate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector3Wrapper(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector3Wrapper>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for the Vector4Wrapper surrogate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for the Vector4Wrapper surrogate. fn is called with each new value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_Vector4Wrapper(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.Vector4Wrapper>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for the QuaternionWrapper surrogate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for the QuaternionWrapper surrogate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_QuaternionWrapper(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.QuaternionWrapper>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for the ColorWrapper surrogate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_DG_Tweening_Core_Surrogates_ColorWrapper(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for the ColorWrapper surrogate. fn receives each new colour value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_DG_Tweening_Core_Surrogates_ColorWrapper(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<DG.Tweening.Core.Surrogates.ColorWrapper>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for UnityEngine.Rect. DOTween reads the current rectangle from fn's result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Rect(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for UnityEngine.Rect. fn is called with each new rectangle.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Rect(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for UnityEngine.RectOffset, a class rather than a struct, so fn returns an
	/// object reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for UnityEngine.RectOffset. fn receives the RectOffset that DOTween produces
	/// on each step.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Getter factory for the plain UnityEngine.Vector3 struct, the last getter in the Core module.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOGetter_UnityEngine_Vector3(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Setter factory for UnityEngine.Vector3. It is registered last inside DG.Tweening.Core, just
	/// before the three EndModule calls.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DG_Tweening_Core_DOSetter_UnityEngine_Vector3(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for InputField.OnValidateInput, the validator Unity calls with the current text, the
	/// insert position and the typed character. The char that fn returns is the one inserted.
	/// Reached from Lua as UnityEngine.UI.InputField.OnValidateInput(fn).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_UI_InputField_OnValidateInput(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				// The self-bound form lets a validator defined as a method on a Lua object keep
				// access to that object's fields.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.UI.InputField.OnValidateInput>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for the parameterless UnityAction, the listener type of a plain UnityEvent such as a
	/// button click. The result can be passed to an event's AddListener.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for UnityAction&lt;TordeZo.IData&gt;. The delegate passes its single IData argument
	/// on to fn.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_TordeZo_IData(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<TordeZo.IData>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<TordeZo.IData>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for UnityAction&lt;float&gt;, the listener type of a Slider's value-change event
	/// (SliderEvent, registered in UnityEngine.UI.Slider). fn receives the new float.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_float(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<float>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<float>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for UnityAction&lt;int&gt;. This is the listener type of a Dropdown's value-change
	/// event, where fn receives the selected index, for example 2 for the third option.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_int(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<int>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for UnityAction&lt;BaseEventData&gt;, the callback type of EventTrigger entries. fn
	/// receives the event data object, which may be a PointerEventData for pointer events.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for UnityAction&lt;bool&gt;, the listener type of a Toggle's value-change event. fn
	/// receives true when the toggle turns on.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Events_UnityAction_bool(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction<bool>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Camera.CameraCallback, which Unity calls with the Camera involved. Lua reaches
	/// it as UnityEngine.Camera.CameraCallback(fn).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Camera_CameraCallback(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				// With a self table, fn is called as a method of that table for each camera event.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for RectTransform.ReapplyDrivenProperties. Unity calls it with the RectTransform
	/// whose driven values must be applied again.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_RectTransform_ReapplyDrivenProperties(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.RectTransform.ReapplyDrivenProperties>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Application.AdvertisingIdentifierCallback, which receives an identifier string,
	/// a tracking-enabled flag and an error message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_AdvertisingIdentifierCallback(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Application.LogCallback. fn receives the log message, the stack trace and the
	/// LogType of each entry.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_Application_LogCallback(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for AudioClip.PCMReaderCallback, which Unity calls with a float array to fill with
	/// sample data. fn is called with that array.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMReaderCallback(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for AudioClip.PCMSetPositionCallback. fn receives the new sample position as an int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnityEngine_AudioClip_PCMSetPositionCallback(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for the parameterless System.Action, reached as System.Action(fn) or
	/// System.Action(fn, self).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Func&lt;TordeZo.IData, bool&gt;. The delegate's bool result is whatever fn
	/// returns for the IData it is given.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Func_TordeZo_IData_bool(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Func<TordeZo.IData, bool>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Func<TordeZo.IData, bool>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Predicate&lt;int&gt;, the test shape used by List&lt;int&gt;.Find and similar
	/// .NET members. fn returns true for a match.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_int(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Predicate<int>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Predicate<int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Action&lt;int&gt;. Each call passes its int on to fn.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_int(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<int>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Comparison&lt;int&gt;. fn must return a negative, zero or positive number.
	/// Example: fn(a, b) returning a - b gives -2 for (3, 5), so 3 sorts before 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_int(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Comparison<int>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Comparison<int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Func&lt;int, int&gt;, where the last type is the result. Example: with fn(x)
	/// returning x * 2, invoking the delegate with 4 yields 8.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Func_int_int(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Func<int, int>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Func<int, int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Func&lt;string, Sprite&gt;. fn takes a string and returns the Sprite the
	/// delegate hands back to its C# caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Func_string_UnityEngine_Sprite(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Func<string, UnityEngine.Sprite>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Func<string, UnityEngine.Sprite>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Action&lt;Image, string&gt;. fn is called with the UI Image first and the string
	/// second, in the order the type arguments list them.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_UI_Image_string(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<UnityEngine.UI.Image, string>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<UnityEngine.UI.Image, string>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Action&lt;TordeZo.Data&gt;, which takes the concrete Data type. It is a
	/// different delegate type from Action_TordeZo_IData below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_TordeZo_Data(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<TordeZo.Data>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<TordeZo.Data>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Action&lt;AudioClip&gt;. fn receives the clip passed to the delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_AudioClip(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<UnityEngine.AudioClip>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<UnityEngine.AudioClip>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Action&lt;double, double&gt;. fn receives both doubles in order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_double_double(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<double, double>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				// A self table here makes the call fn(self, a, b), so the two doubles follow the
				// table.
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<double, double>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Predicate&lt;string&gt;, the shape taken by List&lt;string&gt;.Find in .NET.
	/// List_string is registered in System.Collections.Generic.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_string(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Predicate<string>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Predicate<string>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Action&lt;string&gt;. Each call forwards one string to fn.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_string(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<string>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<string>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Comparison&lt;string&gt;. Example: a fn that returns -1 for ("a", "b") puts "a"
	/// first when a List&lt;string&gt; is sorted with it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_string(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Comparison<string>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Comparison<string>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Predicate&lt;TordeZo.IData&gt;, matching List&lt;TordeZo.IData&gt; searches in
	/// .NET.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_TordeZo_IData(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Predicate<TordeZo.IData>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Predicate<TordeZo.IData>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Action&lt;TordeZo.IData&gt;. fn receives each IData passed to the delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_TordeZo_IData(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<TordeZo.IData>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<TordeZo.IData>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Comparison&lt;TordeZo.IData&gt;. As with the int form, fn's sign decides the
	/// order of its two arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_TordeZo_IData(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Comparison<TordeZo.IData>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Comparison<TordeZo.IData>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Predicate&lt;GameObject&gt;. fn returns true for the GameObjects that should
	/// match.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Predicate_UnityEngine_GameObject(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Predicate<UnityEngine.GameObject>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Predicate<UnityEngine.GameObject>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Action&lt;GameObject&gt;. Each call forwards one GameObject to fn.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_GameObject(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Comparison&lt;GameObject&gt;. It orders two GameObjects by the sign of fn's
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Comparison_UnityEngine_GameObject(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Comparison<UnityEngine.GameObject>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Comparison<UnityEngine.GameObject>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Action&lt;GameObject, TordeZo.IData, int&gt;. fn receives the three values in
	/// that order, for example an item object, its data and an index.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_GameObject_TordeZo_IData_int(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, TordeZo.IData, int>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, TordeZo.IData, int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Action&lt;GameObject, int&gt;. fn gets the GameObject first and the int second.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Action_UnityEngine_GameObject_int(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, int>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, int>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Factory for Func&lt;TordeZo.ProgressInfo, string&gt;. fn turns a ProgressInfo into the
	/// string the delegate returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int System_Func_TordeZo_ProgressInfo_string(System.IntPtr L)	{
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<System.Func<TordeZo.ProgressInfo, string>>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<System.Func<TordeZo.ProgressInfo, string>>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Reached as TordeZo.EventListener.Delegate(fn) or with a self table as the second argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int TordeZo_EventListener_Delegate(System.IntPtr L)	{
		// Same two forms as the other factories. The self-bound one needs a table, so a userdata
		// in argument 2 fails at CheckLuaTable.
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = LuaInterface.ToLua.CheckLuaFunction(L, 1);
			if (count == 1)	{
				System.Delegate arg = LuaInterface.DelegateTraits<TordeZo.EventListener.Delegate>.Create(func);
				LuaInterface.ToLua.Push(L, arg);
			}
			else	{
				LuaInterface.LuaTable self = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate arg = LuaInterface.DelegateTraits<TordeZo.EventListener.Delegate>.Create(func, self);
				LuaInterface.ToLua.Push(L, arg);
			}
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Loader for UnityEngine.MeshRenderer. Lua runs it the first time that name is required, not
	/// during the registration pass. It reopens the UnityEngine namespace for the preload,
	/// registers the class and returns one value to the require call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_MeshRenderer(System.IntPtr L)	{
		try {
			// Maps the raw Lua pointer back to the managed LuaState, because the wrap's Register
			// takes that object rather than the pointer.
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_MeshRendererWrap.Register(state);
			// Looks up the metatable reference that Register just created for the type.
			// EndPreModule uses it to close the module and leave the class as the loader's result.
			int reference = state.GetMetaReference(typeof(UnityEngine.MeshRenderer));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Loader for UnityEngine.Animation, with the same steps as the MeshRenderer loader: open
	/// UnityEngine, register, fetch the type's metatable reference and end the preload module with
	/// it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_Animation(System.IntPtr L)	{
		try {
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimationWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Animation));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Loader for UnityEngine.AnimationClip. The type in GetMetaReference must match the wrap
	/// registered just before it, or EndPreModule receives another class's reference.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationClip(System.IntPtr L)	{
		try {
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimationClipWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AnimationClip));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Loader for UnityEngine.AnimationState, opened under UnityEngine like the other preloads.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_AnimationState(System.IntPtr L)	{
		try {
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_AnimationStateWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.AnimationState));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Loader for UnityEngine.Rigidbody, the last of the five preload entries added in
	/// RegisterThread.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LuaOpen_UnityEngine_Rigidbody(System.IntPtr L)	{
		try {
			LuaInterface.LuaState state = LuaInterface.LuaState.Get(L);
			state.BeginPreModule("UnityEngine");
			UnityEngine_RigidbodyWrap.Register(state);
			int reference = state.GetMetaReference(typeof(UnityEngine.Rigidbody));
			state.EndPreModule(L, reference);
			return 1;
		}
		catch (System.Exception e)	{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	/// <summary>
	/// Lock object used by Bind. Static field initializers run before the class is first used, so
	/// it exists before any Bind reaches the lock even though it is declared last.
	/// </summary>
	static object _lockd = new object();
}

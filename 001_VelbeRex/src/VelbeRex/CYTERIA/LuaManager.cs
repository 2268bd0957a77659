using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

namespace VelbeRex.CYTERIA
{
	using TordeZo;
	using VelbeRex.CYTERIA.UI;

	/// <summary>
	/// Runs the game's Lua: one state with every wrap bound, scripts read as .lua text assets through
	/// ResourceManager (Lua's require finds them too, "a.b" as "a/b.lua"), the calls C# makes into
	/// Lua, and the Lua panels, each a LuaMediator whose module is named after its script.
	/// </summary>
	[DisallowMultipleComponent]
	public class LuaManager : ManagerMono<LuaManager>, IManager
	{
		/// <summary>
		/// The script run once the wraps are bound.
		/// </summary>
		public const string EntryScript = "Main.lua";

		private LuaState _state;
		private HashSet<string> _required = new HashSet<string>();

		public bool isInited { get; private set; }

		public void Initialize(Action callback)
		{
			_state = new LuaState();
			// A new state (the start run again) runs every script anew.
			_required.Clear();
			_state.BeginModule(null);
			_state.RegFunction("LuaManager_LoadScript", LoadScript);
			_state.EndModule();
			_state.DoString("table.insert(package.searchers, 2, function(name) local path = name:gsub('%.', '/') .. '.lua' " +
				"local code = LuaManager_LoadScript(path) if code then return load(code, '@' .. path) end end)", "LuaManager.cs");
			StartCoroutine(LuaBinder.Bind(_state, () =>
			{
				Singleton<ResourceManager>.Instance.Load(new ResourceItem(EntryScript, typeof(TextAsset), true, false), () =>
				{
					Require(EntryScript, true);
					isInited = true;
					if (callback != null) callback();
				});
			}));
		}

		/// <summary>
		/// The text of a script for Lua's require; the path counts as required.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		private static int LoadScript(IntPtr L)
		{
			try
			{
				string path = ToLua.CheckString(L, 1);
				TextAsset script = Instance.GetScript(path, false);
				if (script == null)
				{
					return 0;
				}
				Instance._required.Add(path.ToLower());
				LuaDLL.lua_pushstring(L, script.text);
				return 1;
			}
			catch (Exception e)
			{
				return LuaDLL.toluaL_exception(L, e);
			}
		}

		private TextAsset GetScript(string path, bool unref)
		{
			TextAsset script = Singleton<ResourceManager>.Instance.Get<TextAsset>(path, unref);
			if (script == null)
			{
				script = Singleton<ResourceManager>.Instance.resourceLoader.LoadAsset(path, typeof(TextAsset)) as TextAsset;
			}
			return script;
		}

		/// <summary>
		/// Runs a .lua script once; other paths, such as the views and sounds a panel preloads, are
		/// left alone. Paths are compared in any case.
		/// </summary>
		public void Require(string path, bool unref)
		{
			if (!path.EndsWith(FrameworkConst.LuaExtension, StringComparison.OrdinalIgnoreCase) || IsRequired(path))
			{
				return;
			}
			TextAsset script = GetScript(path, unref);
			if (script == null)
			{
				DebugEx.LogError("Lua script not found: {0}", path);
				return;
			}
			_required.Add(path.ToLower());
			_state.DoString(script.text, "@" + path);
		}

		public bool IsRequired(string path)
		{
			return _required.Contains(path.ToLower());
		}

		/// <summary>
		/// Calls module.func, or the global func (a dotted name) when the module is empty. A missing
		/// function is skipped and gives null. With hasReturn the results come back as strings, the
		/// items of a returned table each as one.
		/// </summary>
		public object[] CallFunction(string module, string func, bool hasReturn, params object[] args)
		{
			LuaFunction function = _state == null ? null : _state.GetFunction(string.IsNullOrEmpty(module) ? func : module + "." + func);
			if (function == null)
			{
				return null;
			}
			int top = LuaDLL.lua_gettop(_state.Handle);
			function.BeginPCall();
			foreach (object arg in args)
			{
				function.PushObject(arg);
			}
			function.PCall();
			List<object> results = new List<object>();
			for (int i = top + 1, last = LuaDLL.lua_gettop(_state.Handle); hasReturn && i <= last; i++)
			{
				object value = ToLua.ToVarObject(_state.Handle, i);
				if (value is LuaTable)
				{
					results.AddRange(ToLua.ToStringArray(_state.Handle, i));
				}
				else if (value != null)
				{
					results.Add(ToLua.ToString(_state.Handle, i));
				}
			}
			function.EndPCall();
			return hasReturn ? results.ToArray() : null;
		}

		public void RunCode(string code, string chunkName)
		{
			_state.DoString(code, chunkName);
		}

		/// <summary>
		/// Runs code as a chunk that gets args as ... and returns its first result.
		/// </summary>
		public T RunCode<T>(string code, params object[] args)
		{
			LuaFunction load = _state.GetFunction("load");
			load.BeginPCall();
			load.Push(code);
			load.PCall();
			LuaFunction chunk = (LuaFunction)load.CheckObject(typeof(LuaFunction));
			load.EndPCall();
			chunk.BeginPCall();
			foreach (object arg in args)
			{
				chunk.PushObject(arg);
			}
			chunk.PCall();
			T result = (T)chunk.CheckObject(typeof(T));
			chunk.EndPCall();
			return result;
		}

		/// <summary>
		/// Loads the panel's script, then opens it as a LuaMediator with the view at assetPath.
		/// </summary>
		public void OpenPanel(string assetPath, bool monopoly = false, Action callback = null, string parent = null, bool closeBrothers = true)
		{
			string script = assetPath + FrameworkConst.LuaExtension;
			Singleton<ResourceManager>.Instance.Load(new ResourceItem(script, typeof(TextAsset), true, false), () =>
			{
				Require(script, true);
				Singleton<UIManager>.Instance.Open<LuaMediator>(monopoly, assetPath, callback, parent, closeBrothers);
			});
		}

		public void OpenSubPanel(string assetPath, string parentMediatorName, Action callback)
		{
			OpenPanel(assetPath, false, callback, parentMediatorName);
		}

		public void ClosePanel(string assetPath)
		{
			Singleton<UIManager>.Instance.Close(LuaMediator.Name, true, assetPath);
		}

		/// <summary>
		/// Loads the panels that the Lua function PreloadList names (paths of views), with their
		/// scripts, then calls back.
		/// </summary>
		public void PreloadPanels(Action callback)
		{
			object[] panels = CallFunction(string.Empty, "PreloadList", true);
			List<ResourceItem> items = new List<ResourceItem>();
			for (int i = 0; panels != null && i < panels.Length; i++)
			{
				string path = panels[i].ToString();
				items.Add(new ResourceItem(path + FrameworkConst.LuaExtension, typeof(TextAsset), true, false));
				items.Add(new ResourceItem(path, typeof(GameObject), true, false));
			}
			Singleton<ResourceManager>.Instance.LoadList(items, () =>
			{
				for (int i = 0; i < items.Count; i += 2)
				{
					Require(items[i].assetPath, false);
				}
				if (callback != null) callback();
			});
		}

		/// <summary>
		/// "LuaMediator@UI/Login/LoginPanel" and "LuaMediator@123|UI/Login/LoginPanel" both give
		/// LoginPanel.
		/// </summary>
		public static string GetModuleName(string mediatorName)
		{
			string path = mediatorName.Substring(mediatorName.IndexOf('@') + 1);
			path = path.Substring(path.IndexOf('|') + 1);
			return path.Substring(path.LastIndexOf('/') + 1);
		}
	}
}

/*
 * Batches notify-icon checks for UI function items and hands them to Lua. Each Lua function name
 * keeps a list of lowercase, trimmed flags; Check marks an active flag dirty and starts a
 * repeating OnUpdate, which consumes dirty flags, calls each function with its own, and stops
 * repeating after a pass in which no function reached the per-pass cap. ShowNotifyIcon is the
 * display side, putting a NotifyIcon on each enabled item registered for a flag.
 */
using System;
using System.Collections.Generic;
using TordeZo;
using UnityEngine;

namespace VelbeRex.CYTERIA.UI
{
	public class NotifyIconManager : SingletonMono<NotifyIconManager>
	{
		/// <summary>
		/// checkInterval is read only when polling starts, so a change applies from the next start;
		/// checkCount caps the flags sent per function per pass, and 0 or less means no cap.
		/// </summary>
		public static float checkInterval = 0.3f;
		public static int checkCount = 10;
		private LuaManager _luaManager;
		private bool _isUpdating;
		private Dictionary<string, List<string>> _notifyFuncList = new Dictionary<string, List<string>>();
		private HashSet<string> _dirtyFuncFlags = new HashSet<string>();

		public NotifyIconManager()
		{
		}

		public void AddNotify(UIFuncItem funcItem)
		{
			if (funcItem == null || !funcItem.notifyIconEnabled) return;
			// Writes the normalized flag back onto the item, so later lookups and RemoveNotify use
			// the same key.
			funcItem.flag = funcItem.flag.ToLower().Trim();
			var funcList = GetFuncList(funcItem.callLuaOnNotify);
			var flag = funcItem.flag;
			if (!funcList.Contains(flag))
			{
				funcList.Add(flag);
			}
			Check(flag);
		}

		public void RemoveNotify(UIFuncItem funcItem)
		{
			if (!funcItem.notifyIconEnabled) return;
			funcItem.flag = funcItem.flag.ToLower().Trim();
			var funcList = GetFuncList(funcItem.callLuaOnNotify);
			var flag = funcItem.flag;
			int index = funcList.IndexOf(flag);
			if (index >= 0)
			{
				funcList.RemoveAt(index);
				if (funcList.Count == 0)
				{
					RemoveFuncList(funcItem.callLuaOnNotify);
					if (_notifyFuncList.Keys.Count == 0)
					{
						// Polling stops here only when the last function's list has emptied.
						StopCheck();
					}
				}
			}
		}

		public void ShowNotifyIcon(string funcFlag, string number, bool showNumber)
		{
			if (string.IsNullOrEmpty(funcFlag)) return;
			funcFlag = funcFlag.ToLower().Trim();
			var funcItemList = UIFuncItem.GetList(funcFlag);
			if (funcItemList == null) return;
			for (int i = 0, imax = funcItemList.Count; i < imax; i ++)
			{
				UIFuncItem funcItem = funcItemList[i];
				if (funcItem == null || !funcItem.notifyIconEnabled) continue;
				if (funcItem.notifyIconTarget == null)
				{
					NotifyIcon.Show(funcItem.gameObject, number, showNumber);
				}
				else
				{
					NotifyIcon.Show(funcItem.notifyIconTarget, number, showNumber);
				}
			}
		}

		private List<string> GetFuncList(string luaFuncName)
		{
			if (!_notifyFuncList.ContainsKey(luaFuncName))
			{
				_notifyFuncList.Add(luaFuncName, new List<string>());
			}
			return _notifyFuncList[luaFuncName];
		}

		private void RemoveFuncList(string luaFuncName)
		{
			if (_notifyFuncList.ContainsKey(luaFuncName))
			{
				_notifyFuncList.Remove(luaFuncName);
			}
		}

		public void CheckAll()
		{
			string[] flags = UIFuncItem.GetAllActivedFlags();
			for (int i = 0, imax = flags.Length; i < imax; i ++)
			{
				Check(flags[i]);
			}
		}

		public void Check(string funcFlag)
		{
			funcFlag = funcFlag.ToLower().Trim();
			if (!UIFuncItem.IsActived(funcFlag))
			{
				return;
			}
			SetDirtyFunc(funcFlag);
			if (!_isUpdating)
			{
				StartUpdate();
			}
		}

		private void StartUpdate()
		{
			StopCheck();
			_isUpdating = true;
			InvokeRepeating("OnUpdate", 0f, checkInterval);
		}

		public void StopCheck()
		{
			if (_isUpdating)
			{
				_isUpdating = false;
				CancelInvoke("OnUpdate");
			}
		}

		protected override void Start()
		{
			base.Start();
			_luaManager = SingletonMono<LuaManager>.Instance;
		}

		private void OnDisable()
		{
			StopCheck();
		}

		private void SetDirtyFunc(string funcFlag)
		{
			funcFlag = funcFlag.ToLower();
			if (!_dirtyFuncFlags.Contains(funcFlag))
			{
				_dirtyFuncFlags.Add(funcFlag);
			}
		}

		private bool GetDirtyFunc(string funcFlag, bool delete = true)
		{
			funcFlag = funcFlag.ToLower();
			bool has = _dirtyFuncFlags.Contains(funcFlag);
			if (has && delete)
			{
				_dirtyFuncFlags.Remove(funcFlag);
			}
			return has;
		}

		private void OnUpdate()
		{
			// Until Start has set the Lua manager a pass does nothing, but polling keeps running
			// and the dirty flags wait.
			if (_luaManager == null) return;
			bool over = false;
			foreach (var item in _notifyFuncList)
			{
				string luaFuncName = item.Key;
				List<string> flagList = item.Value;
				List<string> dirtyList = Singleton<ListPool<string>>.Instance.Create();
				// -----------
				int checkCnt = 0;
				for (int i = 0, imax = flagList.Count; i < imax; i ++)
				{
					string flag = flagList[i];
					if (!GetDirtyFunc(flag)) continue;
					dirtyList.Add(flag);
					// -----------
					checkCnt ++;
					// With checkCount 10 and 25 dirty flags under one function, passes send 10, 10
					// and 5; the cap hit before the last flag sets over to keep polling, and the
					// third pass ends without it, so polling stops.
					if (checkCount > 0 && checkCnt >= checkCount && i < imax - 1)
					{
						over = true;
						break;
					}
				}
				// -----------
				if (dirtyList.Count > 0)
				{
					// The pooled list goes back to the pool right after this call, so the same
					// list object may be handed out again later.
					_luaManager.CallFunction(string.Empty, luaFuncName, false, new object[] { dirtyList });
				}
				// -----------
				Singleton<ListPool<string>>.Instance.Store(dirtyList);
			}
			// -----------
			if (!over)
			{
				StopCheck();
			}
		}
	}
}

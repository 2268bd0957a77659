/*
 * Opens and closes the game's popups through the UI manager, the Lua manager, a static notice
 * mediator and a label pool. Many Show methods pass an open callback that builds a Data bag only
 * once the panel is open, then either hands it straight to the mediator or broadcasts it through
 * the facade as one of the PopupNoti notifications. Progress and loading keep their arguments in
 * fields, because a delayed show reads them later when Invoke fires. An optional non-empty id lets
 * one caller hold each of those two panels until it closes it with the same id.
 */
using System;
using System.Collections.Generic;
using TordeZo;
using UnityEngine;
using UnityEngine.Events;
using VelbeRex.CYTERIA.UI;

namespace VelbeRex.CYTERIA
{
	/// <summary>
	/// Notification names sent through the facade with the data of an opening popup; this manager
	/// sends the ones for help, number selector, progress, loading, toast and menu.
	/// </summary>
	public class PopupNoti
	{
		public const string SetAlertData = "SetAlertData";
		public const string SetConfirmData = "SetConfirmData";
		public const string SetToastData = "SetToastData";
		public const string SetNoticeData = "SetNoticeData";
		public const string SetHelpData = "SetHelpData";
		public const string SetProgressData = "SetProgressData";
		public const string SetLoadingData = "SetLoadingData";
		public const string SetNumberSelectorData = "SetNumberSelectorData";
		public const string SetMicphoneData = "SetMicphoneData";
		public const string SetMenuData = "SetMenuData";
		public const string SetTransitionData = "SetTransitionData";
	}

	public class PopupManager : ManagerMono<PopupManager>, IManager
	{
		/// <summary>
		/// Payload of SetMenuData: the object the menu is shown against, its items, a direction
		/// string and a width, bundled so the notification carries a single value.
		/// </summary>
		public struct Menu
		{
			public GameObject target;
			public List<IData> menuItems;
			public string direction;
			public float width;
		}

		/// <summary>
		/// The progress fields hold the arguments of the latest accepted ShowProgressPanel call;
		/// ShowProgressPanelExecute reads them when it runs, which may be showDelay after that
		/// call.
		/// </summary>
		private IProgressUnit _progressUnit;
		private string _progressId;
		private string _progressPanel;
		private string _progressTitle;
		private bool _progressAutoClose;
		// ---------
		private IProgressUnit _loadingUnit;
		private string _loadingId;
		private string _loadingPanel;
		private string _loadingTitle;
		private bool _loadingAutoClose;
		// ---------
		private string _progressInvokeName = "ShowProgressPanelExecute";
		private string _loadingInvokeName = "ShowLoadingPanelExecute";
		/// <summary>
		/// Read once, when this component is constructed, not looked up on each call.
		/// </summary>
		private UIManager _uiManager = Singleton<UIManager>.Instance;

		public PopupManager()
		{
		}

		public void ShowAlert(string title, string message, UnityAction onCloseAction = null, string closeText = null)
		{
			Action onOpen = delegate()
			{
				UnityAction action = delegate()
				{
					// Closed before the caller's action runs, so that action may open another alert.
					CloseAlert();
					if (onCloseAction != null) onCloseAction();
				};
				Data data = new Data();
				data.Set("title", title);
				data.Set("message", message);
				data.Set("onCloseAction", action);
				data.Set("closeText", closeText);
				// The mediator is looked up by name inside the open callback; if none is found, no
				// data reaches the alert and the caller's close action is never attached.
				AlertMediator mediator = _uiManager.GetMediator("AlertMediator") as AlertMediator;
				if (mediator != null)
				{
					mediator.Show(data);
				}
			};
			this._uiManager.Open<AlertMediator>(false, null, onOpen, null, true);
		}

		public void CloseAlert()
		{
			this._uiManager.Close("AlertMediator", true, null, null);
		}

		public void ShowConfirm(string title, string message, Action onConfirmAction = null, Action onCloseAction = null, string confirmText = null, string closeText = null)
		{
			Action onOpen = delegate()
			{
				// Each button closes the dialog first and then runs only its own callback; a null
				// callback just closes.
				UnityAction confirmAction = delegate()
				{
					CloseConfirm();
					if (onConfirmAction != null) onConfirmAction();
				};
				UnityAction closeAction = delegate()
				{
					CloseConfirm();
					if (onCloseAction != null) onCloseAction();
				};
				Data data = new Data();
				data.Set("title", title);
				data.Set("message", message);
				data.Set("onConfirmAction", confirmAction);
				data.Set("onCloseAction", closeAction);
				data.Set("confirmText", confirmText);
				data.Set("closeText", closeText);
				ConfirmMediator mediator = _uiManager.GetMediator("ConfirmMediator") as ConfirmMediator;
				if (mediator != null)
				{
					mediator.Show(data);
				}
			};
			this._uiManager.Open<ConfirmMediator>(false, null, onOpen, null, true);
		}

		public void CloseConfirm()
		{
			this._uiManager.Close("ConfirmMediator", true, null, null);
		}

		/// <summary>
		/// Opens the Lua help panel and, once it is open, sends the module name as SetHelpData; the
		/// other overload sends a title and content to the same panel instead.
		/// </summary>
		public void ShowHelp(string module)
		{
			Action onOpen = delegate()
			{
				Data data = new Data();
                data.Set("module", module);
				SingletonMono<PopupManager>.Instance.facade.SendNotification(PopupNoti.SetHelpData, data);
			};
			SingletonMono<LuaManager>.Instance.OpenPanel("UI/Popup/HelpPanel", false, onOpen);
		}

		public void ShowHelp(string title, string content)
		{
			Action onOpen = delegate()
			{
				Data data = new Data();
				data.Set("title", title);
				data.Set("content", content);
				SingletonMono<PopupManager>.Instance.facade.SendNotification(PopupNoti.SetHelpData, data);
			};
			SingletonMono<LuaManager>.Instance.OpenPanel("UI/Popup/HelpPanel", false, onOpen);
		}

		public void CloseHelp()
		{
			SingletonMono<LuaManager>.Instance.ClosePanel("UI/Popup/HelpPanel");
		}

		public void ShowNumberSelector(UnityAction<int> onConfirmAction, int value = 0, int minValue = 0, int maxValue = 999,
		                               string icon = null, string title = null,
		                               string costType = null, int costPrice = 0, Action callbackNotEnough = null)
		{
			Action onOpen = delegate()
			{
				// Arguments are forwarded as they are: nothing here checks that value lies between
				// minValue and maxValue (0 to 999 by default) or reads the cost values, so any
				// clamping or price check is left to the receiver of SetNumberSelectorData.
				Data data = new Data();
				data.Set("onConfirmAction", onConfirmAction);
				data.Set("value", value);
				data.Set("minValue", minValue);
				data.Set("maxValue", maxValue);
				data.Set("icon", icon);
				data.Set("title", title);
				data.Set("costType", costType);
				data.Set("costPrice", costPrice);
				data.Set("callbackNotEnough", callbackNotEnough);
				SingletonMono<PopupManager>.Instance.facade.SendNotification(PopupNoti.SetNumberSelectorData, data);
			};
			this._uiManager.Open<NumberSelectorMediator>(false, null, onOpen, null, true);
		}

		public void CloseNumberSelector()
		{
			this._uiManager.Close("NumberSelectorMediator", true, null, null);
		}

		public void ShowProgressPanel(string panel, string title = null,
		                              IProgressUnit progressUnit = null, bool autoClose = true,
		                              float showDelay = 0, string id = null)
		{
			// After a show with id "a", a show with id null or "b" returns here and keeps "a"'s
			// title and unit, while another show with "a" replaces them.
			if (!string.IsNullOrEmpty(_progressId) && id != _progressId) return;
			_progressId = id;
			_progressPanel = panel;
			_progressTitle = title;
			_progressUnit = progressUnit;
			_progressAutoClose = autoClose;
			if (showDelay > 0)
			{
				// Cancelling first leaves at most one delayed show pending, so two calls with
				// showDelay 1 made half a second apart show the panel once, one second after the
				// second call.
				CancelInvoke(_progressInvokeName);
				Invoke(_progressInvokeName, showDelay);
			}
			else
			{
				ShowProgressPanelExecute();
			}
		}

		private void ShowProgressPanelExecute()
		{
			if (this._uiManager == null) return;
			// The callback reads the fields when the panel finishes opening, so an accepted show
			// that comes in between changes what this open sends.
			Action onOpen = delegate()
			{
				Data data = new Data();
				data.Set("title", _progressTitle);
				data.Set("progressUnit", _progressUnit);
				data.Set("autoClose", _progressAutoClose);
				SingletonMono<PopupManager>.Instance.facade.SendNotification(PopupNoti.SetProgressData, data);
			};
			this._uiManager.Open<ProgressMediator>(false, _progressPanel, onOpen, null, true);
		}

		public void CloseProgressPanel(string panel, string id = null)
		{
			// Cleared before the id check, so a close with a non-owning id still drops the stored
			// unit while the panel stays open.
			_progressUnit = null;
			if (!string.IsNullOrEmpty(_progressId) && id != _progressId) return;
			// Closed, the id no longer owns the panel, so a later show under any id opens it.
			_progressId = null;
			// A close that comes during showDelay cancels the pending show, so the panel never
			// appears.
			CancelInvoke(_progressInvokeName);
			this._uiManager.Close("ProgressMediator", true, panel);
		}

		public void ShowProgress(string title = null, IProgressUnit progressUnit = null, bool autoClose = true,
		                         float showDelay = 0f, string id = null)
		{
			ShowProgressPanel("Built-In/UI/Popup/ProgressPanel", title, progressUnit, autoClose, showDelay, id);
		}

		public void CloseProgress(string id = null)
		{
			CloseProgressPanel("Built-In/UI/Popup/ProgressPanel", id);
		}

		public void ShowLoadingPanel(string panel, string title = null,
		                             IProgressUnit progressUnit = null, bool autoClose = true,
		                             float showDelay = 0, string id = null)
		{
			// While a loading panel with an id is showing, calls with any other id are ignored,
			// until its close with that id frees it; its state is its own.
			if (!string.IsNullOrEmpty(_loadingId) && id != _loadingId) return;
			_loadingId = id;
			_loadingPanel = panel;
			_loadingTitle = title;
			_loadingUnit = progressUnit;
			_loadingAutoClose = autoClose;
			if (showDelay > 0)
			{
				CancelInvoke(_loadingInvokeName);
				Invoke(_loadingInvokeName, showDelay);
			}
			else
			{
				ShowLoadingPanelExecute();
			}
		}

		private void ShowLoadingPanelExecute()
		{
			if (this._uiManager == null) return;
			Action onOpen = delegate()
			{
				Data data = new Data();
				data.Set("title", _loadingTitle);
				data.Set("progressUnit", _loadingUnit);
				data.Set("autoClose", _loadingAutoClose);
				SingletonMono<PopupManager>.Instance.facade.SendNotification(PopupNoti.SetLoadingData, data);
			};
			this._uiManager.Open<LoadingMediator>(false, _loadingPanel, onOpen, null, true);
		}

		public void CloseLoadingPanel(string panel, string id = null)
		{
			_loadingUnit = null;
			if (!string.IsNullOrEmpty(_loadingId) && id != _loadingId) return;
			// Closed, the id no longer owns the panel, so a later show under any id opens it.
			_loadingId = null;
			CancelInvoke(_loadingInvokeName);
			this._uiManager.Close("LoadingMediator", true, panel);
		}

		public void ShowLoading(string title = null, IProgressUnit progressUnit = null, bool autoClose = true,
		                        float showDelay = 1f, string id = null)
		{
			// Unlike ShowProgress, the default delay is 1, so a load that ends with CloseLoading
			// within one second cancels the pending show and no panel appears.
			ShowLoadingPanel("Built-In/UI/Popup/LoadingPanel", title, progressUnit, autoClose, showDelay, id);
		}

		public void CloseLoading(string id = null)
		{
			CloseLoadingPanel("Built-In/UI/Popup/LoadingPanel", id);
		}

		public void ShowMask()
		{
			this.ShowMask(0.8f);
		}

		public void ShowMask(float closeDelay)
		{
			this.ShowMask(closeDelay, false);
		}

		public void ShowMask(float closeDelay, bool visible)
		{
			// closeDelay is static on MaskMediator, so it is set before opening and the latest
			// ShowMask call decides it for the mediator as a whole.
			MaskMediator.closeDelay = closeDelay;
			this._uiManager.Open<MaskMediator>(false, null, delegate()
			{
				MaskMediator mediator = _uiManager.GetMediator("MaskMediator") as MaskMediator;
				if (mediator != null)
				{
					mediator.SetVisible(visible);
				}
			}, null, true);
		}

		public void CloseMask()
		{
			MaskMediator mediator = _uiManager.GetMediator("MaskMediator") as MaskMediator;
			// A mask whose mediator reports visible is left open by this call, and with no
			// mediator nothing happens.
			if (mediator != null && !mediator.visible)
			{
				this._uiManager.Close("MaskMediator", true, null, null);
			}
		}

		public void ShowToast(string message, UnityAction onClickAction = null, float closeDelay = 4)
		{
			Action onOpen = delegate()
			{
				Data data = new Data();
				data.Set("message", message);
				data.Set("onClickAction", onClickAction);
				data.Set("closeDelay", closeDelay);
				SingletonMono<PopupManager>.Instance.facade.SendNotification(PopupNoti.SetToastData, data);
			};
			this._uiManager.Open<ToastMediator>(false, null, onOpen, null, true);
		}

		public void CloseToast()
		{
			this._uiManager.Close("ToastMediator", true, null, null);
		}

		public void ShowNotice(string message)
		{
			NoticeMediator.Show(message);
		}

		public void CloseNotice()
		{
			NoticeMediator.CloseByUser();
		}

		public void ShowTips(string message, string icon = null, float width = 600, float duration = 2f)
		{
			ObjectPool<TipsLabel> tipsLabelPool = Singleton<ObjectPool<TipsLabel>>.Instance;
			// stayDuration is static, so it is set before the label is taken from the pool.
			TipsLabel.stayDuration = duration;
			TipsLabel tipsLabel = tipsLabelPool.Create<TipsLabel>();
			tipsLabel.message = message;
			tipsLabel.width = width;
			tipsLabel.icon = icon;
			// The callback given to Create stores the label back into the same pool, so labels are
			// reused across calls.
			tipsLabel.Create(delegate()
			{
				tipsLabelPool.Store(tipsLabel);
			});
		}

		public void ShowMenu(GameObject target, List<IData> menuItems, float width = 400, string direction = "Auto")
		{
			// Menu is a struct, so the closure captures this copy; later changes to the caller's
			// list still show through because menuItems is a reference.
			Menu menu = new Menu(){target = target, menuItems = menuItems, direction = direction, width = width};
			Action onOpen = delegate()
			{
				SingletonMono<PopupManager>.Instance.facade.SendNotification(PopupNoti.SetMenuData, menu);
			};
			this._uiManager.Open<MenuMediator>(false, null, onOpen, null, true);
		}

		public void CloseMenu()
		{
			this._uiManager.Close("MenuMediator", true, null, null);
		}

		public void ShowMicphone(Action callback = null)
		{
			// The caller's callback is used directly as the open callback; no data notification is
			// sent for this panel.
			this._uiManager.Open<MicphoneMediator>(false, null, callback, null, true);
		}

		public void CloseMicphone()
		{
			this._uiManager.Close("MicphoneMediator", true, null, null);
		}
	}
}

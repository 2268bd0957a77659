/*
 * Polls the sibling Toggle on a repeating timer and turns isOn changes into onChecked or
 * onUnchecked events. Polling runs between enable and disable, and each enable marks the trigger
 * dirty, so the next poll fires for the current value even if it is unchanged.
 */
namespace VelbeRex.CYTERIA.UI
{
	using UnityEngine;
	using UnityEngine.UI;
	using UnityEngine.Serialization;
	using TordeZo;
	using UnityEngine.Events;

	[AddComponentMenu("UI/Extends/Toggle Event Trigger", 50)]
	[RequireComponent(typeof(Toggle))]
	public class ToggleEventTrigger : BaseMono
	{
		#region Nested Types

		[System.Serializable] public class ToggleEvent : UnityEvent
		{
		}

		#endregion Nested Types

		#region Private Variables

		private Toggle _toggle;
		private ViewComponent _viewComponent;

		private bool _lastValue;

		#endregion Private Variables

		#region Public Variables

		[FormerlySerializedAs("onChecked")]
		[SerializeField]
		private ToggleEvent _onChecked = new ToggleEvent();

		[FormerlySerializedAs("onUnchecked")]
		[SerializeField]
		private ToggleEvent _onUnchecked = new ToggleEvent();

		[Range(0.05f, 1f)]
		public float checkInterval = 0.1f;

		#endregion Public Variables

		#region Properties

		public ToggleEvent onChecked
		{
			get { return _onChecked; }
			set { _onChecked = value; }
		}

		public ToggleEvent onUnchecked
		{
			get { return _onUnchecked; }
			set { _onUnchecked = value; }
		}

		#endregion Properties

		#region Unity function

		protected void Awake()
		{
			_toggle = GetComponent<Toggle>();
			_viewComponent = GetCompenentWithParents<ViewComponent>(gameObject);
		}

		protected override void Start()
		{
			base.Start();
			// OnEnable runs before Start and returns while isStarted is false, so it is called
			// again here to start polling on the first enable.
			OnEnable();
		}

		private void OnEnable()
		{
			if (!isStarted) return;
			SetDirty(true);
			// checkInterval is read only here, so changing it takes effect after the next disable
			// and enable.
			InvokeRepeating("OnUpdate", checkInterval, checkInterval);
		}

		private void OnDisable()
		{
			if (_viewComponent != null)
			{
				var mediator = _viewComponent.GetMediator();
				if (mediator == null || mediator.state == ViewState.Close)
				{
					_lastValue = false;
				}
			}
			CancelInvoke("OnUpdate");
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			_toggle = null;
		}

		private void OnUpdate()
		{
			if (!isDirty && _toggle.isOn.Equals(_lastValue)) return;
			// Returning here keeps the dirty flag and the old value, so the event still fires on a
			// later poll once a mediator exists.
			if (_viewComponent != null && _viewComponent.GetMediator() == null)
				return;
			OnCheckEvent(_toggle.isOn);
			_lastValue = _toggle.isOn;
			SetDirty(false);
		}

		#endregion Unity function

		private void OnCheckEvent(bool isOn)
		{
			// The caller still records the value and clears dirty, so a change made while the
			// toggle is inactive or not interactable is dropped, not delayed.
			if (!_toggle.IsActive() || !_toggle.IsInteractable()) return;

			if (isOn)
				_onChecked.Invoke();
			else
				_onUnchecked.Invoke();
		}

		public void PlaySound(string soundName)
		{
			SoundManager.Instance.Play(soundName, null);
		}
	}
}

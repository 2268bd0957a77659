/*
 * Filters log messages against a static level, formats them, and either writes them straight to
 * the Unity console or queues them on the singleton instance. Start sets up a repeating timer that
 * calls OnUpdate every showLogRate seconds. OnUpdate launches a ShowLog coroutine that drains the
 * queue, merging consecutive messages of the same level into one console entry. When a UI Text
 * container has been set, the final batch of each run is also prepended to a shared text buffer
 * that is capped at maxLength characters. Queueing starts only once _instance is assigned, which
 * the debugLevel setter does during play.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using UnityEngine;
using UnityEngine.UI;

namespace TordeZo
{
	public class DebugEx : SingletonMono<DebugEx>
	{
		/// <summary>
		/// Levels are ordered by number, and a message passes when its level is not above the
		/// current one: at Warning (30), Error (10), Exception (20) and Warning pass, while All
		/// (99) is dropped.
		/// </summary>
		public enum DebugLevel
		{
			Off = 0,
			Error = 10,
			Exception = 20,
			Warning = 30,
			All = 99
		}

		public struct LogItem
		{
			public object msg;
			public DebugLevel logLevel;
		}

		public static float showLogRate = 0.5f;
		public static int maxLength = 8192;
		public static bool combineLog = true;

		private static string _debugText = string.Empty;
		private static Text _container;
		private static DebugLevel _debugLevel = DebugLevel.All;

		public DebugEx ()
		{
			// Wraps the queue so that each Enqueue and Dequeue call takes the queue's lock; the
			// static log methods enqueue while ShowLog runs dequeue.
			this._queueLog = Queue.Synchronized (new Queue ());
		}

		protected override void Start ()
		{
			base.Start ();

			// The repeat interval is read once here, so a later change to showLogRate only alters
			// the wait inside ShowLog.
			InvokeRepeating ("OnUpdate", 0, showLogRate);
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();

			CancelInvoke ("OnUpdate");
		}

		public static DebugLevel debugLevel
		{
			get{ return _debugLevel; }
			set {
                _debugLevel = value;
                // Until this setter runs while playing, _instance stays null and LogContext writes
                // every message immediately instead of queueing it.
                if (Application.isPlaying && _instance == null) {
                    _instance = DebugEx.Instance;
                }
            }
		}

		public static void SetContainer (Text container)
		{
			_container = container;
		}

		private Queue _queueLog;
		private static DebugEx _instance;

		private static void LogContext (object msg, DebugLevel logLevel)
		{
			if (_debugLevel < logLevel) {
				return;
			}

			// Combining needs both the flag and an assigned instance; otherwise the message is
			// output on the spot, uncombined.
			if (combineLog && _instance != null) {
				_instance._queueLog.Enqueue (new LogItem{ msg = msg, logLevel = logLevel });
			} else {
				OutputLog (msg, logLevel);
			}
		}

		private void OnUpdate ()
		{
			CoroutineProvider.Instance.StartCoroutine (ShowLog ());
		}

		private IEnumerator ShowLog ()
		{
			DebugLevel lastLogLevel = DebugLevel.Off;
			int logCount = 0;
			int msgLength = 0;
			// Each run has its own builder: a run paused below keeps its batch while the timer
			// starts the next run.
			StringBuilder stringBuilder = new StringBuilder ();

			// A message joins the current batch while its level matches the previous one and the
			// batch length is still below maxLength. The length is checked before appending, so a
			// batch can exceed maxLength by one message. For example, three Warnings followed by
			// an Error produce one Warning entry headed "3 Logs Had Been Combined."; the Error
			// then starts a new batch.
			while (_queueLog.Count > 0) {
				LogItem logItem = (LogItem)_queueLog.Dequeue ();
				string msg = (string)logItem.msg;
				DebugLevel logLevel = logItem.logLevel;

				if (combineLog && (logLevel == lastLogLevel || lastLogLevel == DebugLevel.Off) && msgLength < maxLength) {
					stringBuilder.Append (string.Format ("{0}\n\n", msg));
					logCount++;
					msgLength += msg.Length;
				} else {
					// Waits one showLogRate before flushing the earlier batch. During the pause
					// the timer can start another run, which reads from the same queue.
					yield return new WaitForSeconds (showLogRate);

					// Batches flushed mid-run go only to the console; only the batch left over
					// after the loop reaches _container.
					OutputLog (stringBuilder, lastLogLevel, logCount);

					stringBuilder.Length = 0;
					stringBuilder.Append (string.Format ("{0}\n\n", msg));
					logCount = 1;
					msgLength = msg.Length;
				}

				lastLogLevel = logLevel;
			}

			if (stringBuilder.Length > 0) {
				if (_container != null) {
					// The newest batch goes in front, so cutting to maxLength drops the oldest
					// text at the end.
					_debugText = string.Format ("{0}{1}\n", stringBuilder, _debugText);
					if (_debugText.Length > maxLength) {
						_debugText = _debugText.Substring (0, maxLength);
					}
					_container.text = _debugText;
				}
				OutputLog (stringBuilder, lastLogLevel, logCount);
			}
		}

		/// <summary>
		/// A level of Off matches no case, so nothing is written. Exception-level text is wrapped
		/// in a new Exception so that it goes through Debug.LogException.
		/// </summary>
		private static void OutputLog (object msg, DebugLevel logLevel, int logCount = 1)
		{
			if (logCount > 1) {
				msg = string.Format ("{0} Logs Had Been Combined.\n\n{1}", logCount, msg);
			}

			try {
				switch (logLevel) {
				case DebugLevel.All:
					Debug.Log (msg);
					break;
				case DebugLevel.Warning:
					Debug.LogWarning (msg);
					break;
				case DebugLevel.Exception:
					String message = (msg == null) ? string.Empty : msg.ToString ();
					Debug.LogException (new Exception (message));
					break;
				case DebugLevel.Error:
					Debug.LogError (msg);
					break;
				}
			} catch (Exception e) {
				if (FrameworkConst.Debug) {
					Debug.LogError (e.ToString ());
				}
			}
		}

		/// <summary>
		/// Doubles braces that are not next to a digit, so string.Format keeps them as text. For
		/// example, "{a}" first becomes "{{a}" and then "{{a}}", which formats back to "{a}"; "{0}"
		/// stays a placeholder. If the message is null or formatting throws, the error is logged
		/// and the method falls back to concatenating the message and the arguments.
		/// </summary>
		private static string MakeMessage (object msg, params object[] argvs)
		{
			string message = (msg == null) ? null : msg.ToString ();
			try {
				Regex r = new Regex ("{([^0-9])");
				message = r.Replace (message, "{{$1");
				r = new Regex ("([^0-9])}");
				message = r.Replace (message, "$1}}");
				return string.Format (message, argvs);
			} catch (Exception e) {
				LogError (e.Message);
			}

			// The pooled builder is stored back only after ToString has copied out its contents.
			StringBuilder builder = StringBuilderPool.Instance.Create ();
			builder.Append (message);
			for (int i = 0, l = argvs.Length; i < l; i++) {
				builder.Append (argvs [i]);
			}
			string retMsg = builder.ToString ();
			StringBuilderPool.Instance.Store (builder);

			return retMsg;
		}

		public static void Log (object msg, params object[] argvs)
		{
			// Each public method checks the level before formatting, so filtered calls skip the
			// regex work.
			if (_debugLevel < DebugLevel.All) {
				return;
			}

			msg = MakeMessage (msg, argvs);

			LogContext (msg, DebugLevel.All);
		}

		public static void LogWarning (object msg, params object[] argvs)
		{
			if (_debugLevel < DebugLevel.Warning) {
				return;
			}

			msg = MakeMessage (msg, argvs);

			LogContext (msg, DebugLevel.Warning);
		}

		public static void LogError (object msg, params object[] argvs)
		{
			if (_debugLevel < DebugLevel.Error) {
				return;
			}

			msg = MakeMessage (msg, argvs);

			LogContext (msg, DebugLevel.Error);
		}

		public static void LogException (Exception e)
		{
			if (_debugLevel < DebugLevel.Exception) {
				return;
			}

			LogContext (e.ToString (), DebugLevel.Exception);
		}

		/// <summary>
		/// Records only msg at Exception level.
		/// </summary>
		public static void LogException (string msg, Exception e)
		{
			if (_debugLevel < DebugLevel.Exception) {
				return;
			}

			LogContext (msg, DebugLevel.Exception);
		}
	}
}

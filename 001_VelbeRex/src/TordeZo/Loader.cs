/*
 * Downloads paths with Unity's WWW and tracks in-flight requests in loadingList, keyed by
 * Utils.ReplacePath(path). Progress is reported through ProgressInfo, and lifecycle events go out
 * through the EventDispatcher base. Load resets progress, dispatches OnStart, then runs
 * LoadPathAsync as a coroutine when possible, or else the blocking LoadPath. A failed load without
 * ignoreError is queued by StartRetry, and a repeating timer calls Retry, which dequeues one item
 * per tick and calls Load again. Once retryCount passes maxRetryTimes, retrying stops and OnFailed
 * is dispatched. A successful load runs the callback, dispatches OnComplete and resets retryCount.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

namespace TordeZo
{
	public class Loader : EventDispatcher, ILoader, IProgressUnit
	{
		private struct LoadingItem
		{
			public string path;
			public Action<WWW> callback;
			public bool ignoreError;
		}

		/// <summary>
		/// Zero or less means failures are retried without limit.
		/// </summary>
		public int maxRetryTimes;
		/// <summary>
		/// Field initializers run before the constructor body, so the timer is created with this
		/// value; changing it later does not change the timer.
		/// </summary>
		public float retryDelay = 2.0f;

		/// <summary>
		/// One counter covers every path on this loader, and it resets whenever any load succeeds.
		/// </summary>
		public int retryCount {
			get;
			private set;
		}

		protected long totalBytes;
		protected long bytesDownloaded;
		protected float progress;
		private ProgressInfo _progressInfo;

		protected IDictionary<string, WWW> loadingList;
		private TimerEvent _retryTimerEvent;
		private Queue _retryQueue = Queue.Synchronized (new Queue ());

		public Loader ()
		{
			this.loadingList = new Dictionary<string, WWW> ();

			// The timer is created once here and then added or removed by StartRetry and
			// StopRetry.
			_retryTimerEvent = TimerManager.Instance.CreateTimer (this.Retry, retryDelay, 0, retryDelay);

			retryCount = 0;
		}

		/// <summary>
		/// Returns the same object each time with its fields refreshed; step and maxStep are always
		/// zero.
		/// </summary>
		public ProgressInfo ProgressInfo {
			get {
				if (_progressInfo == null) {
					_progressInfo = new ProgressInfo ();
				}

				_progressInfo.maxValue = this.totalBytes;
				_progressInfo.value = this.bytesDownloaded;
				_progressInfo.maxStep = 0;
				_progressInfo.step = 0;
				_progressInfo.progress = this.progress;

				return _progressInfo;
			}
		}

		public virtual void ResetProgress ()
		{
			this.bytesDownloaded = 0;
			this.progress = 0;
		}

		public bool IsLoading (string path)
		{
			// Every lookup goes through Utils.ReplacePath, so all four helpers agree on the key.
			return this.loadingList.ContainsKey (Utils.ReplacePath (path));
		}

		void AddLoading (string path, WWW www)
		{
			// A duplicate path is ignored, and the first WWW stays registered.
			if (this.IsLoading (path))
				return;

			this.loadingList.Add (Utils.ReplacePath (path), www);
		}

		WWW GetLoading (string path)
		{
			return IsLoading (path) ? this.loadingList [Utils.ReplacePath (path)] : null;
		}

		void RemoveLoading (string path)
		{
			if (IsLoading (path)) {
				this.loadingList.Remove (Utils.ReplacePath (path));
			}
		}

		public virtual void Load (string path, Action<WWW> callback = null, bool ignoreError = false)
		{
			this.ResetProgress ();
			this.DispatchEvent (new Event (LoaderEvent.OnStart, path, this));

			if (Application.isPlaying && CoroutineProvider.Instance.isActiveAndEnabled) {
				CoroutineProvider.Instance.StartCoroutine (LoadPathAsync (path, callback, ignoreError));
			} else {
				LoadPath (path, callback, ignoreError);
			}
		}

		private bool StartRetry (LoadingItem loadingItem)
		{
			if (loadingItem.ignoreError) {
				return false;
			}
			this.retryCount++;

			// With maxRetryTimes 3, the fourth failure raises retryCount to 4, which exceeds 3, so
			// the timer stops and OnFailed carries 4.
			if (this.maxRetryTimes > 0 && this.retryCount > this.maxRetryTimes) {
				this.StopRetry ();

				if (FrameworkConst.Debug) {
					DebugEx.Log ("------ 加载失败，重试结束");
				}

				this.DispatchEvent (new Event (LoaderEvent.OnFailed, this.retryCount, this));

				return false;
			}

			_retryQueue.Enqueue (loadingItem);
			TimerManager.Instance.AddTimer (_retryTimerEvent);

			return true;
		}

		private void StopRetry ()
		{
			TimerManager.Instance.RemoveTimer (_retryTimerEvent);
		}

		private void Retry (double time, double lastTime)
		{
			// The timer removes itself once there is nothing left to retry.
			if (_retryQueue.Count == 0) {
				this.StopRetry ();
				return;
			}

			LoadingItem item = (LoadingItem)_retryQueue.Dequeue ();
			if (FrameworkConst.Debug) {
				DebugEx.Log ("------ 重试加载: {0}", item.path);
			}
			// A failed path that went into retry was never removed from loadingList, so it must be
			// cleared here or the new load would treat it as still loading.
			this.RemoveLoading (item.path);

			// Going through Load means each retry resets progress and dispatches OnStart again.
			this.Load (item.path, item.callback, item.ignoreError);
		}

		protected virtual void LoadPath (string path, Action<WWW> callback = null, bool ignoreError = false)
		{
			if (IsLoading (path))
				return;

			if (FrameworkConst.Debug) {
				DebugEx.Log ("------ 加载文件: {0}", path);
			}

			WWW www = new WWW (path);
			AddLoading (path, www);

			// No frame passes on this path, so the request is waited for here.
			while (!www.isDone) {
			}

			bool inRetry = false;
			bool onError = false;

			if (!string.IsNullOrEmpty (www.error)) {
				onError = true;

				DebugEx.LogWarning ("------ 加载失败: {0} - {1}", path, www.error);

				if (!ignoreError) {
					inRetry = StartRetry (new LoadingItem{ path = path, callback = callback, ignoreError = ignoreError });
					this.DispatchEvent (new Event (LoaderEvent.OnError, path, this));
				}
			}

			// While a retry is pending, the path stays in loadingList until Retry removes it.
			if (!inRetry) {
				// With ignoreError set, a failed request still reaches the callback, together with
				// its error.
				if (ignoreError || !onError) {
					this.bytesDownloaded = www.bytesDownloaded;
					this.progress = www.progress;

					if (www.isDone) {
						this.retryCount = 0;

						this.progress = www.progress;
						// totalBytes is set only on completion, and ResetProgress leaves it alone,
						// so before that ProgressInfo.maxValue shows the previous load's total.
						this.totalBytes = this.bytesDownloaded;

						if (callback != null) {
							callback (www);
						}

						www = null;

						this.RemoveLoading (path);
						this.DispatchEvent (new Event (LoaderEvent.OnComplete, path, this));
					}
				} else {
					// This branch is reached when retries are exhausted: the entry is dropped, and
					// no callback or OnComplete follows.
					this.RemoveLoading (path);
				}
			}
		}

		protected virtual IEnumerator LoadPathAsync (string path, Action<WWW> callback = null, bool ignoreError = false)
		{
			// If the same path is already in flight, the method polls every 0.5 seconds for up to
			// 20 seconds (40 polls). If the path is freed in time, Load is issued again. If not,
			// the request ends without a callback or event.
			if (this.IsLoading (path)) {
				float maxWait = 20.0f;

				while (this.IsLoading (path) && maxWait > 0) {
					float retryWait = 0.5f;

					yield return new WaitForSeconds (retryWait);

					maxWait -= retryWait;
				}

				if (!this.IsLoading (path)) {
					this.Load (path, callback, ignoreError);
				}

				yield break;
			}

			if (FrameworkConst.Debug) {
				DebugEx.Log ("------ 加载文件: {0}", path);
			}

			WWW www = new WWW (path);
			this.AddLoading (path, www);

			// Yields until the download finishes, so no frame is blocked, unlike LoadPath.
			yield return www;

			bool inRetry = false;
			bool onError = false;

			if (!string.IsNullOrEmpty (www.error)) {
				onError = true;

				DebugEx.LogWarning ("------ 加载失败: {0} : {1}", path, www.error);

				if (!ignoreError) {
					inRetry = StartRetry (new LoadingItem{ path = path, callback = callback, ignoreError = ignoreError });
					this.DispatchEvent (new Event (LoaderEvent.OnError, path, this));
				}
			}

			if (!inRetry) {
				if (ignoreError || !onError) {
					this.bytesDownloaded = www.bytesDownloaded;
					this.progress = www.progress;

					if (www.isDone) {
						this.retryCount = 0;

						this.progress = www.progress;
						this.totalBytes = this.bytesDownloaded;

						if (callback != null) {
							callback (www);
						}

						www = null;

						this.RemoveLoading (path);
						this.DispatchEvent (new Event (LoaderEvent.OnComplete, path, this));
					}
				} else {
					this.RemoveLoading (path);
				}
			}
		}
	}
}

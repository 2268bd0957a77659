/*
 * Plays a frame animation by putting sprites from a SpriteAsset onto a UI Image at frameRate,
 * driven by InvokeRepeating on OnUpdate. Frames are numbered from 1. StartPlay clamps the start
 * and end range to the asset's count, Stop rewinds currentFrame to startFrame, and OnUpdate moves
 * one frame each tick. At the end it wraps when loop is set, or else stops and dispatches
 * OnComplete. It also runs in edit mode.
 */
using UnityEngine;
using TordeZo;

namespace VelbeRex.CYTERIA.UI
{
	[ExecuteInEditMode]
	public class MovieClip : BaseMono
	{
		/// <summary>
		/// 帧频
		/// </summary>
		[SerializeField]
		private int _frameRate = 30;
		public int frameRate
		{
			get
			{
				return this._frameRate;
			}
			set
			{
				this._frameRate = value;
				// Changing the rate while playing restarts through StartPlay, which rewinds to
				// startFrame.
				this._interval = 1f / this._frameRate;
				if (this.isPlaying)
				{
					StartPlay();
				}
			}
		}

		/// <summary>
		/// 播放间隔
		/// </summary>
		private float _interval;

		/// <summary>
		/// 是否循环播放
		/// </summary>
		public bool loop =true;

		public SpriteAsset spriteAsset;

		/// <summary>
		/// Image组件
		/// </summary>
		public UnityEngine.UI.Image graphic;

		/// <summary>
		/// 动画开始帧
		/// </summary>
		public int startFrame;

		/// <summary>
		/// 动画结束帧
		/// </summary>
		public int endFrame;
		
		/// <summary>
		/// 是否播放中
		/// </summary>
		public bool isPlaying { get; private set; }

		/// <summary>
		/// 当前播放至的帧
		/// </summary>
		public int currentFrame { get; private set; }

		/// <summary>
		/// 事件声名
		/// </summary>
		public class Events
		{
			public const string OnStart = "OnStart";
			public const string OnComplete = "OnComplete";
		}

		/// <summary>
		/// 启动定时调用进行动画播放
		/// </summary>
		private void StartPlay()
		{
			// A start of 0 or below becomes 1, and an end of 0 means the asset's last frame: 0 and
			// 0 on a 12-sprite asset play frames 1 to 12.
			this.startFrame = this.startFrame == 0 ? 1 : System.Math.Max(1, this.startFrame);
			this.endFrame = this.endFrame == 0 ? this.spriteAsset.Count : System.Math.Min(this.spriteAsset.Count, this.endFrame);
			this._interval = 1f / this._frameRate;

			// Stop has to come after the range is set, because it copies startFrame into
			// currentFrame.
			Stop();
			this.isPlaying = true;
			// The first tick runs at once, then one each interval: 30 fps gives about 0.033 s.
			this.InvokeRepeating("OnUpdate", 0, this._interval);
		}

		/// <summary>
		/// 停止动画播放
		/// </summary>
		private void Stop()
		{
			this.CancelInvoke("OnUpdate");
			this.currentFrame = this.startFrame;
			this.isPlaying = false;
		}
		
		/// <summary>
		/// 每个播放间隔被执行一次
		/// </summary>
		private void OnUpdate()
		{
			// currentFrame passes endFrame only after the last frame was shown, so when looping,
			// startFrame is shown on the same tick as the wrap.
			if (this.currentFrame > this.endFrame)
			{	// 如果超过最后一帧，重置到第一帧，非循环时停止播放
				this.currentFrame = this.startFrame;
				if (this.loop == false)
				{
					this.isPlaying = false;
					Stop ();
					this.DispatchEvent(new TordeZo.Event(Events.OnComplete));
					return;
				}
			}
			
			// 转成从0计算(第一帧的下标为0)
			int frame = this.currentFrame - 1;
			this.ShowSprite(frame);
			
			++this.currentFrame;
		}
		
		/// <summary>
		/// 将指定帧图片显示到目标上
		/// </summary>
		/// <param name="frame"></param>
		private void ShowSprite(int frame)
		{
			if (this.spriteAsset == null)
			{
				return;
			}
			Sprite sprite = this.spriteAsset.GetSprite(frame);
			this.graphic.sprite = sprite;
		}
		
		/// <summary>
		/// 从第一帧开始播放全部帧
		/// </summary>
		public void Play()
		{
			this.Play(0, 0);
		}
		
		/// <summary>
		/// 开始、结束帧间播播放
		/// </summary>
		public void Play(int frameStart, int frameEnd)
		{
			this.startFrame = frameStart;
			this.endFrame = frameEnd;
			
			this.StartPlay();
		}
		
		public void GotoAndPlay(int frame)
		{
			this.GotoAndStop(frame);
			this.StartPlay();
			// StartPlay's Stop reset currentFrame to startFrame; play goes on from frame.
			this.currentFrame = frame;
		}
		
		public void GotoAndStop(int frame)
		{
			this.Stop();
			this.currentFrame = frame;
			// frame is 1-based, as elsewhere, hence the -1 for the sprite index.
			this.ShowSprite(frame - 1);
		}

		protected override void Start()
		{
			base.Start ();

			if (this.graphic == null)
			{
				this.graphic = GetComponent<UnityEngine.UI.Image>();
			}

			// autoPlay uses the inspector's startFrame and endFrame, so leaving both at 0 plays
			// the whole asset.
			if (autoPlay)
			{
				this.Play(this.startFrame, this.endFrame);
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy ();
			
			this.spriteAsset = null;
			this.graphic = null;
		}
		
		public bool autoPlay;
	}
}

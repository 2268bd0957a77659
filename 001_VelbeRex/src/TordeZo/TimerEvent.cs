using LuaInterface;
using System;
using UnityEngine.Events;

namespace TordeZo
{
    /// <summary>
    /// 计时器事件
    /// </summary>
    public class TimerEvent
    {
        /// <summary>
        /// id
        /// </summary>
        public int id;

        /// <summary>
        /// 响应
        /// </summary>
        public Action<double, double> action;

        /// <summary>
        /// 执行间隔
        /// </summary>
        public float interval;

        /// <summary>
        /// 执行次数
        /// </summary>
        public int runTimes;

        /// <summary>
        /// 对应的时钟
        /// </summary>
        public IClock clock;

        /// <summary>
        /// 时钟ticks
        /// </summary>
        public long tick;

        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool isStop;

        /// <summary>
        /// 是否已删除
        /// </summary>
        public bool isDeleted;

        /// <summary>
        /// 延时执行时间
        /// </summary>
        public float delay;

        /// <summary>
        /// 上次运行时间
        /// </summary>
        public double lastRunTime;

        /// <summary>
        /// 下次运行时间
        /// </summary>
        public double nextRunTime;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        /// <param name="clock"></param>
        /// <param name="action"></param>
        /// <param name="interval"></param>
        /// <param name="runTimes"></param>
        public TimerEvent(int id, IClock clock, Action<double, double> action, float interval, int runTimes = 0, float delay = 0)
        {
            this.id = id;
            this.action = action;
            this.interval = interval;
            this.runTimes = runTimes;
            this.delay = delay;
            // A null clock falls back to the shared playing clock; the other constructors always
            // use that clock.
            if (clock == null)
            {
                clock = PlayingClock.Instance;
            }

            this.clock = clock;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        /// <param name="action"></param>
        /// <param name="interval"></param>
        /// <param name="runTimes"></param>
        public TimerEvent(int id, UnityAction action, float interval = 1, int runTimes = 0, float delay = 0)
        {
            this.id = id;
            // The two clock values are discarded for parameterless callbacks.
            this.action = (a, b) =>
            {
                action();
            };
            this.interval = interval;
            this.runTimes = runTimes;
            this.delay = delay;
            this.clock = PlayingClock.Instance;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        /// <param name="action"></param>
        /// <param name="interval"></param>
        /// <param name="runTimes"></param>
        public TimerEvent(int id, LuaFunction action, float interval = 1, int runTimes = 0, float delay = 0)
        {
            this.id = id;
            // Binds to the Lua function directly, so a null function throws here rather than when
            // the timer fires.
            this.action = action.Call<double, double>;
            this.interval = interval;
            this.runTimes = runTimes;
            this.delay = delay;
            this.clock = PlayingClock.Instance;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id"></param>
        /// <param name="action"></param>
        /// <param name="interval"></param>
        /// <param name="runTimes"></param>
        public TimerEvent(int id, Action<double, double> action, float interval, int runTimes = 0, float delay = 0)
        {
            this.id = id;
            this.action = action;
            this.interval = interval;
            this.runTimes = runTimes;
            this.delay = delay;
            this.clock = PlayingClock.Instance;
        }

        #region Method

        /// <summary>
        /// 添加时
        /// </summary>
        public void OnAdd()
        {
            // Clears run state so one instance can be re-added after being stopped or deleted.
            lastRunTime = 0;
            nextRunTime = 0;
            tick = 0;
            isStop = isDeleted = false;
        }

        #endregion
    }
}

/*
 * Runs timed callbacks from a repeating Unity invoke of Run, started in Start every timerInterval
 * seconds. Making a timer takes two steps: CreateTimer returns a TimerEvent stored by id in a
 * dictionary, and AddTimer puts it in the list that Run actually ticks. Run fires each active
 * timer whose next run time has passed on its own clock, then removes the timers marked deleted by
 * RemoveTimer, by Clear or by reaching their run count. Stopping and resuming only toggle a flag,
 * so a stopped timer keeps its place and its times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;

namespace TordeZo
{
    [DisallowMultipleComponent]
    public class TimerManager : ManagerMono<TimerManager>, IManager
    {
        #region Fields

        /// <summary>
        /// 定时任务执行时间(以秒为单位)
        /// </summary>
        public float                                           timerInterval     = 0.03f;

        /// <summary>
        /// Timers that Run ticks, in the order they were added; deleted ones are removed at the end
        /// of each Run.
        /// </summary>
        private List<TimerEvent>                               _timerEvents     = new List<TimerEvent>();      //_timerEvents:定时器队列
        /// <summary>
        /// Timers by the id CreateTimer computed; DestroyTimer removes an entry, and Run calls it
        /// for each deleted timer.
        /// </summary>
        private Dictionary<int, TimerEvent>                    _timerEventDict  = new Dictionary<int, TimerEvent>();
        /// <summary>
        /// Size of _timerEvents taken at the start of Run, so timers added during a callback are
        /// first ticked on the next Run.
        /// </summary>
        private int                                            _countTimerEvent = 0;

        public static string invokeMethod = "Run";                            //invokeMethod:调用的函数名称

        #endregion

        #region Protected methods

        /// <summary>
        /// timerInterval is read only here, so changing it after Start does not alter the tick
        /// rate.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            StartTimer(this.timerInterval);
        }

        #endregion

        #region Public methods

        /// <summary>
        /// 开始计时器
        /// </summary>
        /// <param name="interval"></param>
        public void StartTimer(float interval)
        {
            // Calls Run by name, first after interval seconds and then every interval seconds.
            InvokeRepeating(TimerManager.invokeMethod, interval, interval);
        }

        /// <summary>
        /// 创建定时器
        /// </summary>
        /// <param name="clock">时钟</param>
        /// <param name="action">调用函数</param>
        /// <param name="interval">间隔时间</param>
        /// <param name="runTimes">调用次数</param>
        /// <param name="delay">延时时间</param>
        public TimerEvent CreateTimer(IClock clock, Action<double, double> action, float interval, int runTimes=0, float delay=0)
        {
            // Timers are keyed by the delegate's method and target, so creating one again with the
            // same delegate updates and returns the existing timer instead of adding a new one.
            int id = HashCode.Combine(action.Method, action.Target);
            TimerEvent timerEvent;
            if(_timerEventDict.ContainsKey(id))
            {
                timerEvent                 = _timerEventDict[id];
                // A null clock falls back to the playing clock, as in the constructor.
                timerEvent.clock           = clock ?? PlayingClock.Instance;
                timerEvent.interval        = interval;
                timerEvent.runTimes        = runTimes;
                timerEvent.delay           = delay;
            }
            else
            {
                timerEvent                 = new TimerEvent(id, clock, action, interval, runTimes, delay);
                _timerEventDict[id]        = timerEvent;
            }

            return timerEvent;
        }

        public TimerEvent CreateTimer(UnityAction action, float interval = 1, int runTimes = 0, float delay = 0)
        {
            // When this overload or the two below reuse an existing timer, they set no clock, so
            // the timer keeps its earlier clock.
            int id = HashCode.Combine(action.Method, action.Target);
            TimerEvent timerEvent;
            if (_timerEventDict.ContainsKey(id))
            {
                timerEvent = _timerEventDict[id];
                timerEvent.interval = interval;
                timerEvent.runTimes = runTimes;
                timerEvent.delay = delay;
            }
            else
            {
                timerEvent = new TimerEvent(id, action, interval, runTimes, delay);
                _timerEventDict[id] = timerEvent;
            }

            return timerEvent;
        }

        public TimerEvent CreateTimer(LuaFunction action, float interval = 1, int runTimes = 0, float delay = 0)
        {
            // The Lua function is keyed by its own hash code rather than by a method and target.
            int id = action.GetHashCode();
            TimerEvent timerEvent;
            if (_timerEventDict.ContainsKey(id))
            {
                timerEvent = _timerEventDict[id];
                timerEvent.interval = interval;
                timerEvent.runTimes = runTimes;
                timerEvent.delay = delay;
            }
            else
            {
                timerEvent = new TimerEvent(id, action, interval, runTimes, delay);
                _timerEventDict[id] = timerEvent;
            }

            return timerEvent;
        }

        public TimerEvent CreateTimer(Action<double,double> action, float interval, int runTimes = 0, float delay = 0)
        {
            int id = HashCode.Combine(action.Method, action.Target);
            TimerEvent timerEvent;
            if (_timerEventDict.ContainsKey(id))
            {
                timerEvent = _timerEventDict[id];
                timerEvent.interval = interval;
                timerEvent.runTimes = runTimes;
                timerEvent.delay = delay;
            }
            else
            {
                timerEvent = new TimerEvent(id, action, interval, runTimes, delay);
                _timerEventDict[id] = timerEvent;
            }

            return timerEvent;
        }

        /// <summary>
        /// Only forgets the id, so the next CreateTimer with the same delegate builds a new
        /// TimerEvent; the timer stays in the run list unless it is also removed.
        /// </summary>
        public void DestroyTimer (TimerEvent timerEvent)
        {
            if(timerEvent == null) return;
            if(_timerEventDict.ContainsKey(timerEvent.id))
            {
                _timerEventDict.Remove(timerEvent.id);
            }
        }

        /// <summary>
        /// OnAdd is called even when the timer is already in the list, but the list itself never
        /// gets a duplicate.
        /// </summary>
        public void AddTimer (TimerEvent timerEvent, bool start)
        {
            if(timerEvent == null) return;
            timerEvent.OnAdd();
            if(!HasTimer(timerEvent))
            {
                _timerEvents.Add(timerEvent);
            }
        }

        public void AddTimer (TimerEvent timerEvent)
        {
            AddTimer(timerEvent, true);
        }

        /// <summary>
        /// Only marks the timer, which leaves the list at the end of the next Run; a timer not in
        /// the list is ignored.
        /// </summary>
        public void RemoveTimer (TimerEvent timerEvent)
        {
            if(timerEvent == null) return;
            if(!HasTimer(timerEvent)) return;
            timerEvent.isDeleted = true;
        }

        public bool HasTimer (TimerEvent timerEvent)
        {
            if(timerEvent == null) return false;
            return _timerEvents.Contains(timerEvent);
        }

        /// <summary>
        /// Marks every timer deleted; the list is emptied at the end of the next Run, not here.
        /// </summary>
        public void Clear ()
        {
            int count = _timerEvents.Count;
            for (int i = 0; i < count; i++)
            {
                RemoveTimer(_timerEvents[i]);
            }
        }

        /// <summary>
        /// Run skips a stopped timer without changing its times, so after a resume it fires at once
        /// if its next run time has already passed.
        /// </summary>
        public void StopTimerEvent(TimerEvent timerEvent)
        {
            if(!HasTimer(timerEvent)) return;
            if(timerEvent == null) return;
            timerEvent.isStop = true;
        }

        public void ResumeTimerEvent(TimerEvent info)
        {
            if(!HasTimer(info)) return;
            if(info == null) return;
            info.isStop = false;
        }

        #endregion

        #region Private methods

        private void Run()
        {
            _countTimerEvent         = _timerEvents.Count;
            if(_countTimerEvent == 0)
            {
                return;
            }
            for (int i = 0; i < _countTimerEvent; ++i)
            {
                TimerEvent item = _timerEvents[i];
                if(item == null || item.isDeleted || item.isStop)
                {
                    continue;
                }
                // A last run time of zero or less marks a timer that has not started, and its
                // first call comes after delay. With the clock at 10 and a delay of 2, the next
                // run is set at 12.
                if(item.lastRunTime <= 0)
                {
                    item.lastRunTime = item.clock.GetTime();
                    item.nextRunTime = item.lastRunTime + item.delay;
                }
                
                double currentTime = item.clock.GetTime();
                float timeToNextRun = (float)(item.nextRunTime - currentTime );
                if(timeToNextRun <= 0)
                {
                     // The action receives the current time and the previous run time. The clock
                     // is read again after the action returns, so with interval 0.5 a call ending
                     // at 12.1 schedules the next run at 12.6; missed intervals are not made up.
                     item.action(currentTime, item.lastRunTime);
                     item.lastRunTime = item.clock.GetTime();
                     item.nextRunTime = item.lastRunTime + item.interval;
                     item.tick ++;

                     // A runTimes of zero or less repeats without end; with 3, the timer is marked
                     // deleted after its third call.
                     if( item.runTimes > 0  && item.tick >= item.runTimes )
                     {
                         item.isDeleted = true;
                     }
                }
            }

            // Runs backwards so removals do not shift the indexes still to be checked;
            // DestroyTimer also drops the id, freeing it for a new CreateTimer.
            for (int i = _countTimerEvent-1; i >= 0; --i)
            {
                if(_timerEvents[i] == null || _timerEvents[i].isDeleted)
                {
                    DestroyTimer(_timerEvents[i]);
                    _timerEvents.Remove(_timerEvents[i]);
                }
            }
        }

        #endregion
    }
}

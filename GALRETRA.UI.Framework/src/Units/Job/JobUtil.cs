/*
 * Runs registered actions once a day at a set time of day. A static timer ticks every ten seconds,
 * starting immediately. Each tick starts every pending job whose time has passed on a background
 * task and moves that time's jobs to a completed map. On the first tick of a later weekday, the
 * completed jobs move back to pending so they can run again that day.
 */
namespace GALRETRA.UI.Framework.Units.Job
{
    using GALRETRA.UI.Utility;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    public class JobUtil
    {
        private static readonly ConcurrentDictionary<TimeSpan, List<JobUtil>> jobUtilCompletedMap = new ConcurrentDictionary<TimeSpan, List<JobUtil>>();
        private static readonly ConcurrentDictionary<TimeSpan, List<JobUtil>> jobUtilMap = new ConcurrentDictionary<TimeSpan, List<JobUtil>>();
        private static readonly Timer timer;
        /// <summary>
        /// Date of the last reset of completed jobs; it starts at the moment the class is first
        /// used.
        /// </summary>
        private static DateTime DateTime;

        static JobUtil()
        {
            DateTime = DateTime.Now;
            timer = new Timer(callback: TimerTask, null, dueTime: 0, period: 10000);
        }

        /// <summary>
        /// Jobs with the same time share one list; the lock guards it against the timer taking a
        /// snapshot of it at the same time.
        /// </summary>
        private JobUtil(TimeSpan timeSpan, List<Action> funcs)
        {
            TimeSpan = timeSpan;
            Action = () =>
            {
                foreach (var item in funcs)
                {
                    item();
                }
            };
            jobUtilMap.TryAdd(timeSpan, new List<JobUtil>());
            if (jobUtilMap.TryGetValue(timeSpan, out var jobUtilList))
            {
                lock (jobUtilList)
                {
                    jobUtilList.Add(this);
                }
            }
        }

        public static bool IsRunning { get; private set; } = false;
        public Action Action { get; }
        public DateTime InvokeDate { get; set; }
        public TimeSpan TimeSpan { get; }

        public static JobUtil RegisterJob(TimeSpan timeSpan, List<Action> funcs)
        {
            return new JobUtil(timeSpan, funcs);
        }

        private static void TimerTask(object state)
        {
            try
            {
                // The flag stops overlapping runs. If a job throws, the flag is reset after logging.
                if (IsRunning == false)
                {
                    IsRunning = true;
                    // A slot is due when its time is not later than the current time of day, so a
                    // slot of 24 hours or more is never due.
                    var enableTask = jobUtilMap.Where(i => i.Key <= DateTime.Now.TimeOfDay).SelectMany(i => { lock (i.Value) { return i.Value.ToArray(); } }).Where(i => i.InvokeDate != DateTime.Now.Date).ToList();
                    // 开启运行时间到的任务
                    if (enableTask.Any())
                    {
                        Task.Run(() =>
                        {
                            try
                            {
                                enableTask.ForEach(i =>
                                {
                                    // The first job of a slot moves the whole slot to the
                                    // completed map; later jobs of that slot find it gone and just
                                    // run. A throwing job stops the rest of the batch. Its own
                                    // slot has already moved, so it waits for the next reset,
                                    // while slots not yet reached stay pending and are retried on
                                    // a later tick.
                                    if (jobUtilMap.TryRemove(i.TimeSpan, out var jobUtilList))
                                    {
                                        var completedList = jobUtilCompletedMap.GetOrAdd(i.TimeSpan, new List<JobUtil>());
                                        lock (completedList)
                                        {
                                            completedList.AddRange(jobUtilList);
                                        }
                                    }
                                    i.Action();
                                });
                                IsRunning = false;
                            }
                            catch (Exception ex)
                            {
                                AppLog.ShellLogger.Error(ex);
                                IsRunning = false;
                            }
                        });
                    }
                    else
                    {
                        IsRunning = false;
                    }
                }
                // 把过去的 日期任务 还原
                if (DateTime.Date >= DateTime.Now.Date || DateTime.Now.DayOfWeek == DayOfWeek.Saturday || DateTime.Now.DayOfWeek == DayOfWeek.Sunday)
                {
                    return;
                }
                // Reached only on a weekday later than the last reset. Jobs completed on Friday
                // stay completed through the weekend, return to pending on Monday's first tick,
                // and run when their time comes. Jobs reset on this tick are considered from the
                // next tick.
                DateTime = DateTime.Now.Date;
                jobUtilMap.AddRange(jobUtilCompletedMap);
                jobUtilCompletedMap.Clear();
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
        }
    }
}

/*
 * Tests for the UI utility helpers: the delayed notifier, the log manager's retention, logger
 * lookup and file rolling, and the list update extensions. The log tests change global LogManager
 * settings and undo them in finally blocks. Unique names keep their loggers and folders apart from
 * other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Utility.Log;
using Xunit;

namespace GALRETRA.Tests.Utility
{
    public class UtilityTests
    {
        [Fact]
        public void DelayNotification_RunsOnceWithTheLastValue()
        {
            var fired = new List<int>();
            var done = new ManualResetEventSlim();
            // The callback may run on another thread, so the list is locked and the event marks
            // the first call.
            var delay = new DelayNotification<int>(value => { lock (fired) { fired.Add(value); } done.Set(); }, false, 100, false);
            delay.Value = 1;
            delay.Value = 2;
            delay.Value = 3;
            Assert.True(done.Wait(5000));
            // The pause gives any later call time to show up, so a second firing would fail the
            // check below.
            Thread.Sleep(300);
            lock (fired)
            {
                Assert.Equal(new[] { 3 }, fired);
            }
        }

        [Fact]
        public void DelayNotification_WithoutForceRefresh_IgnoresAnUnchangedValue()
        {
            var fired = new List<int>();
            var done = new ManualResetEventSlim();
            var delay = new DelayNotification<int>(value => { lock (fired) { fired.Add(value); } done.Set(); }, false, 50, false) { IsForceRefrush = false };
            delay.Value = 0;
            // Setting 0 is treated as no change, so no call may come within 300 ms.
            Assert.False(done.Wait(300));
            delay.Value = 5;
            Assert.True(done.Wait(5000));
            lock (fired)
            {
                Assert.Equal(new[] { 5 }, fired);
            }
        }

        [Fact]
        public void SetRetainTimeLong_RemovesDayFoldersOlderThanTheRetention()
        {
            var old = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "2000-01-01");
            // This day folder is far older than the retention set below, so setting it must remove
            // the folder.
            Directory.CreateDirectory(old);
            try
            {
                // Ten years keeps the day folders of recent test runs.
                LogManager.SetRetainTimeLong(3650);
                Assert.False(Directory.Exists(old));
            }
            finally
            {
                // Zero restores the setting so later tests keep their logs.
                LogManager.SetRetainTimeLong(0);
                if (Directory.Exists(old)) Directory.Delete(old, true);
            }
        }

        [Fact]
        public void GetLogger_FromThreadsAtOnce_GivesEachNameOneLogger()
        {
            var prefix = Guid.NewGuid().ToString("N");
            // The barrier releases all four tasks together, so they ask for the same names at the
            // same moment.
            var start = new Barrier(4);
            var tasks = Enumerable.Range(0, 4).Select(n => Task.Run(() =>
            {
                start.SignalAndWait();
                return Enumerable.Range(0, 2000).Select(i => LogManager.GetLogger(prefix + i)).ToArray();
            })).ToArray();
            // Arrays compare element by element, so every thread must get the same logger for each
            // name.
            Assert.All(tasks, i => Assert.Equal(tasks[0].Result, i.Result));
        }

        [Fact]
        public void LogRolling_LeavesTheFileOfALoggerWhoseNameStartsWithThisName()
        {
            var name = Guid.NewGuid().ToString("N");
            var dir = Path.Combine(Path.GetTempPath(), name);
            var text = new string('x', 1100);
            LogManager.SetFileSize(1);
            try
            {
                var trade = LogManager.GetLogger(name, dir);
                // This name starts with the first logger's name, which is the case the rolling
                // must not confuse.
                var trade2 = LogManager.GetLogger(name + "2", dir);
                Func<string[]> files = () => Directory.Exists(dir) ? Directory.GetFiles(dir, "*", SearchOption.AllDirectories).Select(Path.GetFileName).ToArray() : new string[0];
                trade.Info(text);
                trade2.Info(text);
                Assert.True(SpinWait.SpinUntil(() => files().Length == 2, 5000));
                // The second entry past the size moves this logger's file aside and leaves the other logger's.
                var expected = new[] { name + ".log", name + ".log.1", name + "2.log" }.OrderBy(i => i);
                trade.Info(text);
                // The wait's result is ignored so the next assertion reports the actual file list
                // if rolling never happens.
                SpinWait.SpinUntil(() => files().OrderBy(i => i).SequenceEqual(expected), 5000);
                Assert.Equal(expected, files().OrderBy(i => i));
            }
            finally
            {
                LogManager.SetFileSize(0);
            }
        }

        [Fact]
        public void InsertOrUpdateAndAddOrUpdate_OnValueTypes_AddOrReplaceTheMatch()
        {
            var list = new List<int> { 0, 2 };
            // No element matches, so 5 is inserted at the front and true is returned.
            Assert.True(list.InsertOrUpdate(5, i => i == 9));
            // The 2 matches and is replaced by 7, returning false; AddOrUpdate then appends 8,
            // giving 5, 0, 7, 8.
            Assert.False(list.InsertOrUpdate(7, i => i == 2));
            list.AddOrUpdate(8, i => i == 9);
            Assert.Equal(new[] { 5, 0, 7, 8 }, list);
        }
    }
}

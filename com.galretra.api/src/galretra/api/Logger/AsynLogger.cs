/*
 * A process-wide singleton that passes log lines to log4net off the caller's thread. Info and
 * Debug stamp each message with DateTime.Now and queue it, and a task-pool subscription drains the
 * queue in order and writes each entry at Info level.
 */
using System;
using System.Collections.Concurrent;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using log4net;

// ReSharper disable once CheckNamespace
namespace com.galretra.api.Logger
{
    public class AsynLogger : IDisposable
    {
        public static readonly AsynLogger INSTANCE = new AsynLogger();

        private AsynLogger() => Intialize();

        private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();
        /// <summary>
        /// Bounded at 1048576 items, so Add blocks callers once the consumer falls that far behind.
        /// </summary>
        private readonly BlockingCollection<Item> _tradingTaskQueue = new BlockingCollection<Item>(boundedCapacity: 1024 * 1024);

        private static readonly ILog Logger = LogManager.GetLogger("Logger");




        public void Debug(string message) => Info(message);
        public void Dispose() => _compositeDisposable.Dispose();

        public void Info(string message)
        {
            var item = new Item
            {
                Time = DateTime.Now,
                message = message
            };
            _tradingTaskQueue.Add(item);
        }

        private void Intialize()
        {
            var disposable = _tradingTaskQueue.GetConsumingEnumerable().ToObservable(TaskPoolScheduler.Default).Subscribe(task =>
            {
                Logger.Info($"{task.Time}.{task.message}");
            });
            _compositeDisposable.Add(disposable);
            // Added after the subscription, so Dispose stops the consumer before disposing the
            // queue it reads.
            _compositeDisposable.Add(_tradingTaskQueue);
        }
    }

    internal class Item
    {
        public string message { get; set; }
        public DateTime Time { get; set; }
    }
}

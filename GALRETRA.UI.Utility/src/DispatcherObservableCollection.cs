using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// An ObservableCollection that may be changed from any thread: each change is made on the UI
    /// thread (DispatcherHelper.UIDispatcher), so bound views get their notifications there. The
    /// caller waits until the change is done. Changes are made one at a time.
    /// </summary>
    public class DispatcherObservableCollection<T> : ObservableCollection<T>
    {
        private readonly object locker = new object();

        public DispatcherObservableCollection()
        {
        }

        public DispatcherObservableCollection(IEnumerable<T> collection)
            : base(collection)
        {
        }

        protected override void ClearItems()
        {
            DispatcherHelper.InvokeOnUI(() =>
            {
                lock (locker)
                {
                    base.ClearItems();
                }
            });
        }

        protected override void InsertItem(int index, T item)
        {
            DispatcherHelper.InvokeOnUI(() =>
            {
                lock (locker)
                {
                    base.InsertItem(index, item);
                }
            });
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            DispatcherHelper.InvokeOnUI(() =>
            {
                lock (locker)
                {
                    base.MoveItem(oldIndex, newIndex);
                }
            });
        }

        protected override void RemoveItem(int index)
        {
            DispatcherHelper.InvokeOnUI(() =>
            {
                lock (locker)
                {
                    base.RemoveItem(index);
                }
            });
        }

        protected override void SetItem(int index, T item)
        {
            DispatcherHelper.InvokeOnUI(() =>
            {
                lock (locker)
                {
                    base.SetItem(index, item);
                }
            });
        }
    }
}

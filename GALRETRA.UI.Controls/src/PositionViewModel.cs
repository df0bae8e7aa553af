/*
 * Holds a filtered list of positions for binding. Positions arrive from a full reload of
 * DataCoach's TRXPosition list in RefreshPosition and from single-position events. Each one passes
 * the Filter, is wrapped by TradeProxy into a TRXPositionExt and is keyed by TradeProxy's position
 * key. The entry is kept both in dicts and in PositionSource, so the dictionary decides whether a
 * row is added or removed. A double-click hands the selected row to OnDoubleClick.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;

namespace GALRETRA.UI.Controls
{
    public class PositionViewModel : BaseViewModel
    {
        public Action<TRXPositionExt> OnDoubleClick;

        private Func<object, bool> filter;
        private DispatcherObservableCollection<TRXPositionExt> postionSource;
        private TRXPositionExt selectedItem;
        private Visibility futureMoveVisibility;
        /// <summary>
        /// Position key to displayed row. A key is added to PositionSource only when TryAdd
        /// succeeds, which keeps one row per key.
        /// </summary>
        private readonly ConcurrentDictionary<string, TRXPositionExt> dicts = new ConcurrentDictionary<string, TRXPositionExt>();
        private bool isHiddenCurrentQty0 = true;

        public PositionViewModel(Func<object, bool> func) : this(func, true, true)
        {
        }

        /// <summary>
        /// IsHiddenCurrentQty0 is set before the optional first refresh, so the initial load
        /// already hides zero-quantity positions.
        /// </summary>
        public PositionViewModel(Func<object, bool> func, bool isRefreshPosition = true, bool hiddenCurrentQty0 = true)
        {
            MouseDoubleClickCommand = new DelegateCommand<object>(OnMouseDoubleClick);

            Filter = func;
            IsHiddenCurrentQty0 = hiddenCurrentQty0;
            DataCoach.Instance.SubSingleEvent<TRXPosition>(OnTRXPositionSingle);
            DataCoach.Instance.SubAllMarketData(OnMarketData);

            if (isRefreshPosition)
            {
                RefreshPosition();
            }
        }

        public Visibility FutueMoveVisibility
        {
            get { return futureMoveVisibility; }
            set { Set(() => FutueMoveVisibility, ref futureMoveVisibility, value); }
        }

        /// <summary>
        /// A null filter is replaced by one that accepts everything, so AddTRXPosition can always
        /// call it.
        /// </summary>
        public Func<object, bool> Filter
        {
            get
            {
                if (filter == null)
                {
                    filter = x => true;
                }

                return filter;
            }
            set { Set(() => Filter, ref filter, value); }
        }

        public bool IsHiddenCurrentQty0
        {
            get { return isHiddenCurrentQty0; }
            set { Set(() => IsHiddenCurrentQty0, ref isHiddenCurrentQty0, value); }
        }

        public ICommand MouseDoubleClickCommand { get; private set; }

        public DispatcherObservableCollection<TRXPositionExt> PositionSource
        {
            get
            {
                if (postionSource == null)
                {
                    postionSource = new DispatcherObservableCollection<TRXPositionExt>();
                }

                return postionSource;
            }
            set { Set(() => PositionSource, ref postionSource, value); }
        }

        public TRXPositionExt SelectedItem
        {
            get { return selectedItem; }
            set { Set(() => SelectedItem, ref selectedItem, value); }
        }

        /// <summary>
        /// Rebuilds the list from scratch: it clears both stores and then adds each cached position
        /// through the same path used for single events.
        /// </summary>
        public void RefreshPosition()
        {
            lock (dicts)
            {
                Clear();

                var cols = DataCoach.Instance.GetDataList<TRXPosition>().ToList();

                cols?.ForEach(x =>
                {
                    AddTRXPosition(x);
                });
            }
        }

        public void SubscribeAll()
        { }

        /// <summary>
        /// Removes only the market-data subscription; the position event subscription from the
        /// constructor remains.
        /// </summary>
        public void UnSubscribe()
        {
            DataCoach.Instance.UnSubAllMarketData(OnMarketData);
        }

        /// <summary>
        /// With hiding on, a position at quantity 0 removes its key's row if one exists; a position
        /// at quantity 100 with a new key is added. When the key already exists, TryAdd fails and
        /// the existing row stays as it is.
        /// </summary>
        private void AddTRXPosition(TRXPosition trxPosition)
        {
            if (!Filter(trxPosition))
            {
                return;
            }

            var vm = TradeProxy.Instance.SetPositionExt(trxPosition);

            if (vm == null)
            {
                return;
            }

            var key = TradeProxy.Instance.GetPositionKey(trxPosition);

            if (IsHiddenCurrentQty0 && vm.CurrentQty == 0)
            {
                // 移除不存在和currentQty为0的情况
                if (dicts.TryRemove(key, out var value))
                {
                    PositionSource.Remove(value);
                }
            }
            else
            {
                if (dicts.TryAdd(key, vm))
                {
                    PositionSource.Add(vm);
                }
            }
        }

        private void Clear()
        {
            dicts.Clear();
            PositionSource.Clear();
        }

        private void OnMarketData(com.dalbevan.galretra.mdapi.MarketData marketData)
        {
        }

        private void OnMouseDoubleClick(object o)
        {
            OnDoubleClick?.Invoke(SelectedItem);
        }

        /// <summary>
        /// The DataOp argument is not inspected, so every kind of change goes through the same
        /// add-or-remove logic.
        /// </summary>
        private void OnTRXPositionSingle(TRXPosition arg1, DataOp? arg2)
        {
            AddTRXPosition(arg1);
        }
    }
}

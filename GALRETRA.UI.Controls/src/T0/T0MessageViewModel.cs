/*
 * Keeps a newest-first list of T0 risk warning messages for one strategy id. Pushed message
 * batches and a full replay of cached messages both pass through one filter, and a map keyed by
 * MsgUID stops a message from being listed twice. Setting a new id clears both the map and the
 * list and replays the cache.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls.T0
{
    public class T0MessageViewModel : BaseViewModel
    {
        //订阅数据
        private readonly ConcurrentDictionary<long, Mon_RiskWarningMsg> dicts = new ConcurrentDictionary<long, Mon_RiskWarningMsg>();

        public T0MessageViewModel()
        {
            DataCoach.Instance.SubEvent<Mon_RiskWarningMsg>(OnMon_RiskWarningMsg);
        }
        
        private DispatcherObservableCollection<Mon_RiskWarningMsg> dataSource;
        public DispatcherObservableCollection<Mon_RiskWarningMsg> DataSource
        {
            get
            {
                if (dataSource == null)
                {
                    dataSource = new DispatcherObservableCollection<Mon_RiskWarningMsg>();
                }
                return dataSource;
            }
            set { Set(() => DataSource, ref dataSource, value); }
        }


        public string StrategyID { get; set; }
        internal void SetStrategyID(string strategyID)
        {
            this.StrategyID = strategyID;
            this.Refresh();
        }

        private void AddMessage(Mon_RiskWarningMsg message)
        {

            // A message is kept only if its warning text starts with "T0" and its ClOrdID, as
            // text, equals StrategyID; for example, ClOrdID 1024 matches "1024".
            if (!message.WarningMsg.StartsWith("T0") || message.ClOrdID.ToString() != this.StrategyID)
            {
                return;
            }
            // TryAdd on MsgUID drops a message already seen through a push or a replay. New
            // messages go to index 0, so the newest is on top.
            if (dicts.TryAdd(message.MsgUID, message))
            {
                DataSource.Insert(0, message);
            }
        }

        private void OnMon_RiskWarningMsg(List<Mon_RiskWarningMsg> obj)
        {
            obj.ForEach(x =>
            {
                AddMessage(x);
            });
        }

        /// <summary>
        /// The map must be cleared together with the list; otherwise replayed messages would be
        /// rejected as already seen and the list would stay empty.
        /// </summary>
        private void Refresh()
        {
            dicts.Clear();
            DataSource.Clear();
            var source = DataCoach.Instance.GetDataList<Mon_RiskWarningMsg>();
            if (source.IsNullOrEmpty())
            {
                return;
            }
            source.ForEach(x =>
            {
                AddMessage(x);
            });

        }
    }
}

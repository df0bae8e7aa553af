/*
 * Keeps a bindable list of option combination strategies. The constructor subscribes to
 * OptionStrategy list events from DataCoach. Each delivered list replaces DataSource with a new
 * collection built from it, so bound views rebind to the whole list rather than receiving
 * item-level changes.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.Controls.OptionCore;
using GALRETRA.UI.Framework;
using System.Collections.Generic;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.ViewModel
{
    public class CombineStrategyViewModel : OptionTradeBase
    {
        DispatcherObservableCollection<OptionStrategy> dataSource;
        public CombineStrategyViewModel()
        {
            DataCoach.Instance.SubEvent<OptionStrategy>(OnOptionStrategyList);  //订阅组合策略
        }

        //组合策略列表
        public void OnOptionStrategyList(List<OptionStrategy> strategyList)
        {
            this.DataSource = new DispatcherObservableCollection<OptionStrategy>(strategyList);
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public DispatcherObservableCollection<OptionStrategy> DataSource
        {
            get { return dataSource; }
            set { Set(() => DataSource, ref dataSource, value); }
        }
    }
}

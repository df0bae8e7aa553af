/*
 * Holds two option-trading UI types. UcOptionTrade builds its view model inside a LoadingView
 * callback, choosing the first option-type fund account if there is one, then sets it as
 * DataContext through the dispatcher. Until that happens, order-option changes and tab switches do
 * nothing, because both read the view model from DataContext. Tab switches are mapped to
 * view-model index values. OptionCombinationReportEx is a bindable record filled from either a
 * combination split report or a combination exercise report, and each update is gated by a status
 * check against the current status.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Controls.ViewModel;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcOptionTrade.xaml 的交互逻辑
    /// </summary>
    public partial class UcOptionTrade : UserControl
    {
        /// <summary>
        /// Index of the last tab whose selection was forwarded; it starts at 0, so tab 0 being
        /// selected at startup does not call SetIndex(0).
        /// </summary>
        int lastTabIndex;
        public UcOptionTrade()
        {
            InitializeComponent();
            // The null-conditional call drops any order-option change that arrives before the
            // loaded view model becomes DataContext.
            otv.OnOrderOptionChanged = (x) =>
            {
                (DataContext as UcOptionTradeViewModel)?.SetOrder(x);
            };
            LoadingView.Show((changTitle) =>
            {
                try
                {
                    var vm = new UcOptionTradeViewModel();
                    // Only funds whose AccountType is Option are kept; the first of them becomes
                    // the initial selection.
                    var data = TradeProxy.Instance.GetTraSecFunds(x => { return x.AccountType == AccountType.Option; });
                    if (!data.IsEmpty())
                    {
                        vm.SelectedItem = data.First();
                    }
                    else
                    {
                        // With no option account, the view model starts with nothing selected.
                        vm.SelectedItem = null;
                    }

                    // DataContext is a dependency property of this control, so the assignment is
                    // queued on the control's Dispatcher rather than made from inside the loading
                    // callback.
                    Dispatcher.BeginInvoke(new Action(() =>
                   {
                       DataContext = vm;
                   }));
                }
                catch (Exception err)
                {
                    // A failure while building the view model is only logged, and DataContext then
                    // stays unset, so the handlers here stay inert.
                    AppLog.ShellLogger.Error(err);
                }
            }, "正在加载", null, 1, 5000);
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var control = sender as TabControl;
            // Returning when the index equals lastTabIndex makes repeated SelectionChanged events
            // for the same tab do nothing, including events bubbling up from nested selectors.
            if (control == null || lastTabIndex == control.SelectedIndex) return;

            UcOptionTradeViewModel viewModel = this.DataContext as UcOptionTradeViewModel;
            // Returning before lastTabIndex is updated keeps it at the last forwarded tab, so
            // after loading the next event with a different index is handled.
            if (viewModel == null) return;
            // Five tabs map onto four view-model indexes: buy (tab 0) and covered open (tab 2)
            // both use 0, sell uses 1, covered close uses 2 and call exercise uses 3. For example,
            // choosing tab 3 calls SetIndex(2).
            if (control.SelectedIndex == 0)//我要买入
            {
                viewModel.SetIndex(0);
            }
            else if (control.SelectedIndex == 1)//我要卖出
            {
                viewModel.SetIndex(1);
            }
            else if (control.SelectedIndex == 2)//备兑开仓
            {
                viewModel.SetIndex(0);
            }
            else if (control.SelectedIndex == 3)//备兑平仓
            {
                viewModel.SetIndex(2);
            }
            else if (control.SelectedIndex == 4)//认购行权
            {
                viewModel.SetIndex(3);
            }
            // An index outside 0–4 is recorded without any SetIndex call.
            lastTabIndex = control.SelectedIndex;
        }
    }

    /// <summary>
    /// Bindable row for an option combination report; every property goes through the base class
    /// Set helper with a property expression.
    /// </summary>
    public class OptionCombinationReportEx : BaseViewModel
    {
        int account;

        int clientId;

        long clOrdId;

        string errorMsg;

        string exOrderId;

        bool isSelected;

        string leg1Symbol;

        com.galretra.api.impl.TRXOptionPositionType leg1Type;

        string leg2Symbol;

        com.galretra.api.impl.TRXOptionPositionType leg2Type;

        com.galretra.api.TRXMarket market;

        EX_Option option1;

        EX_Option option2;

        long orderId;

        long quantity;

        com.galretra.api.TRXSide side;

        com.galretra.api.TRXOrderStatus status;

        string strategyCombId;

        com.galretra.api.impl.TRXOptionStrategyType strategyType;

        int tradingDay;

        long transactTime;

        /// <summary>
        /// Both constructors call Set while Status still holds the enum default, so the first
        /// report is checked against that default.
        /// </summary>
        public OptionCombinationReportEx(com.cytatix.jalratra.common.netcomm.proto.OptionStrategyCombinationSplitReport report)
        {
            Set(report);
        }
        public OptionCombinationReportEx(com.cytatix.jalratra.common.netcomm.proto.OptionCombinationExerciseReport report)
        {
            Set(report);
        }
        public int Account { get => account; set => Set(() => this.Account, ref this.account, value); }

        public int ClientId { get => clientId; set => Set(() => this.ClientId, ref this.clientId, value); }

        public long ClOrdId { get => clOrdId; set => Set(() => this.ClOrdId, ref this.clOrdId, value); }

        public string ErrorMsg { get => errorMsg; set => Set(() => this.ErrorMsg, ref this.errorMsg, value); }

        public string ExOrderId { get => exOrderId; set => Set(() => this.ExOrderId, ref this.exOrderId, value); }

        public bool IsSelected { get => isSelected; set => Set(() => this.IsSelected, ref this.isSelected, value); }

        public string Leg1Symbol { get => leg1Symbol; set => Set(() => this.Leg1Symbol, ref this.leg1Symbol, value); }

        public com.galretra.api.impl.TRXOptionPositionType Leg1Type { get => leg1Type; set => Set(() => this.Leg1Type, ref this.leg1Type, value); }

        public string Leg2Symbol { get => leg2Symbol; set => Set(() => this.Leg2Symbol, ref this.leg2Symbol, value); }

        public com.galretra.api.impl.TRXOptionPositionType Leg2Type { get => leg2Type; set => Set(() => this.Leg2Type, ref this.leg2Type, value); }

        public com.galretra.api.TRXMarket Market { get => market; set => Set(() => this.Market, ref this.market, value); }

        public EX_Option Option1 { get => option1; set => Set(() => this.Option1, ref this.option1, value); }

        public EX_Option Option2 { get => option2; set => Set(() => this.Option2, ref this.option2, value); }

        public long OrderId { get => orderId; set => Set(() => this.OrderId, ref this.orderId, value); }

        public long Quantity { get => quantity; set => Set(() => this.Quantity, ref this.quantity, value); }

        public com.galretra.api.TRXSide Side { get => side; set => Set(() => this.Side, ref this.side, value); }

        public com.galretra.api.TRXOrderStatus Status { get => status; set => Set(() => this.Status, ref this.status, value); }

        public string StrategyCombId { get => strategyCombId; set => Set(() => this.StrategyCombId, ref this.strategyCombId, value); }

        public com.galretra.api.impl.TRXOptionStrategyType StrategyType { get => strategyType; set => Set(() => this.StrategyType, ref this.strategyType, value); }

        public int TradingDay { get => tradingDay; set => Set(() => this.TradingDay, ref this.tradingDay, value); }

        public long TransactTime { get => transactTime; set => Set(() => this.TransactTime, ref this.transactTime, value); }


        public void Set(com.cytatix.jalratra.common.netcomm.proto.OptionStrategyCombinationSplitReport report)
        {
            var status = com.galretra.api.impl.Utils.Convert(report.Status);
            // If CheckStatus rejects the move from the current status to the incoming one, the
            // whole report is ignored and no field changes.
            if (!GALRETRA.UI.Framework.Units.BusinessHelper.CheckStatus(this.Status, status))
                return;

            Leg1Symbol = report.Leg1Symbol;
            Leg2Symbol = report.Leg2Symbol;
            // Market is assigned before the two GetOption lookups because they read the Market
            // property, not the report's raw destination.
            Market = com.galretra.api.impl.Utils.Convert(report.ExDestination);
            Option1 = DataCoach.Instance.GetOption(report.Leg1Symbol, Market);
            Option2 = DataCoach.Instance.GetOption(report.Leg2Symbol, Market);
            Leg1Type = com.galretra.api.impl.Utils.Convert(report.Leg1Type);
            Leg2Type = com.galretra.api.impl.Utils.Convert(report.Leg2Type);
            ErrorMsg = report.ErrorMsg;
            // This is a direct numeric cast, not a Utils.Convert call, so it relies on the report
            // value and TRXOptionStrategyType using the same numbering.
            StrategyType = (com.galretra.api.impl.TRXOptionStrategyType)report.StrategyType;
            StrategyCombId = report.StrategyCombId;
            // Status is written after the leg and strategy fields, so those already hold the new
            // report's values when Status changes.
            Status = status;
            TransactTime = report.TransactTime;
            Quantity = report.Quantity;
            Side = com.galretra.api.impl.Utils.Convert(report.Side);
            TradingDay = report.TradingDay;
            OrderId = report.OrderId;

            ClOrdId = report.ClOrdId;
            ClientId = report.ClientId;
            ExOrderId = report.ExOrderId;
            Account = report.Account;
        }

        /// <summary>
        /// Unlike the split overload, this one leaves Leg1Type, Leg2Type and StrategyType
        /// untouched. They keep earlier values, or enum defaults for an object built from an
        /// exercise report.
        /// </summary>
        public void Set(com.cytatix.jalratra.common.netcomm.proto.OptionCombinationExerciseReport report)
        {

            var status = com.galretra.api.impl.Utils.Convert(report.Status);
            if (!GALRETRA.UI.Framework.Units.BusinessHelper.CheckStatus(this.Status, status))
                return;

            Leg1Symbol = report.Leg1Symbol;
            Leg2Symbol = report.Leg2Symbol;
            Market = com.galretra.api.impl.Utils.Convert(report.ExDestination);
            Option1 = DataCoach.Instance.GetOption(report.Leg1Symbol, Market);
            Option2 = DataCoach.Instance.GetOption(report.Leg2Symbol, Market);
            ErrorMsg = report.ErrorMsg;
            Status = status;
            TransactTime = report.TransactTime;
            Quantity = report.Quantity;
            Side = com.galretra.api.impl.Utils.Convert(report.Side);
            TradingDay = report.TradingDay;
            OrderId = report.OrderId;

            ClOrdId = report.ClOrdId;
            ClientId = report.ClientId;
            ExOrderId = report.ExOrderId;
            Account = report.Account;
        }
    }
}

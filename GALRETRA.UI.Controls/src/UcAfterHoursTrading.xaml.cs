/*
 * Order-entry control for after-hours trading. Its view model narrows the shared BaseTradeVM to
 * Stock and Margin accounts on the SH exchange, and it stamps each order it builds with the
 * STARMarketAfterHourTrading request type. A batch command opens BatchOrderView for the same
 * trading type.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcAfterHoursTrading.xaml 的交互逻辑
    /// </summary>
    public partial class UcAfterHoursTrading : UserControl
    {
        public UcAfterHoursTrading()
        {
            InitializeComponent();
            this.DataContext = new UcAfterHoursTradingVM();
        }
    }
    public class UcAfterHoursTradingVM : BaseTradeVM
    {
        public UcAfterHoursTradingVM()
        {
            BatchOrderCommand = new RelayCommand(DoBatchOrderCommand);
        }

        public override AccountType[] AccountType => new AccountType[] { GALRETRA.UI.Structs.AccountType.Stock, GALRETRA.UI.Structs.AccountType.Margin }; 

        public RelayCommand BatchOrderCommand { get; set; }

        public override Exchange[] ExChangedArray => new Exchange[] { Exchange.SH };
        public override bool IsOrderEX => true;
        public override com.galretra.api.impl.TRXExtraTradingRequestType TRXExtraTrading => com.galretra.api.impl.TRXExtraTradingRequestType.STARMarketAfterHourTrading;

        public override com.galretra.api.TRXSingleOrderEx CreateInsertInfo()
        {
            // Symbol and Market come from the selected Stock when there is one, else from the
            // entered Symbol and Market. Stock.Destination is matched to TRXMarket by its text,
            // and a null match falls back to the enum's default value.
            com.galretra.api.TRXSingleOrderEx jxstockNewOrder = new com.galretra.api.TRXSingleOrderEx()
            {
                TradeUnit = Product.Item2.AccountID,
                Quantity = EntrustVolume,
                Side = IsBuy ? com.galretra.api.TRXSide.BUY : com.galretra.api.TRXSide.SELL,
                Symbol = (Stock != null ? Stock.Symbol : this.Symbol),
                Price = EntrustPrice,
                Market = Stock == null ? Market.GetValueOrDefault() : Stock.Destination.ToString().ToEnum<com.galretra.api.TRXMarket>().GetValueOrDefault(),
                PriceType = this.PriceType.GetValueOrDefault()
            };
            // Set explicitly to the same request type that TRXExtraTrading reports.
            jxstockNewOrder.ExtraTradingType = com.galretra.api.impl.TRXExtraTradingRequestType.STARMarketAfterHourTrading;
            return jxstockNewOrder;
        }

        private void DoBatchOrderCommand()
        {
            // The batch window receives the same after-hours request type as single orders.
            BatchOrderView.Show(TRXExtraTrading);
        }

    }
}

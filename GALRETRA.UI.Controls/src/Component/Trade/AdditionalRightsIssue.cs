/*
 * Builds and sends rights-offering orders for margin or stock accounts on SH_A, SZ_A or SZ_OPTION.
 * CheckOrder checks the form fields inherited from BaseTrade in a fixed order and shows a toast
 * for the first one that fails. DoOrder then packs those fields into one extra-trading request:
 * always a limit buy, tagged with SelectedExtraTradingRequestType, after which it raises a normal
 * success. DoAlgoOrder raises an algo success and sends no request.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace GALRETRA.UI.Controls.Component.Trade
{
    /// <summary>
    /// 增发配股交易
    /// </summary>
    public class AdditionalRightsIssue : BaseTrade
    {
        public AdditionalRightsIssue()
        {
            // Preselects rights offering, the first entry of ExtraTradingRequestTypeList, so
            // the selector never starts without a value.
            SelectedExtraTradingRequestType = TRXExtraTradingRequestType.RightsOffering;
        }

        /// <summary>
        /// 可用账户类型
        /// </summary>
        public override AccountType[] AccountTypes => new AccountType[] { AccountType.Margin, AccountType.Stock };

        /// <summary>
        /// 报单类型
        /// </summary>
        public override TRXExtraTradingRequestType ExtraTradingRequestType => TRXExtraTradingRequestType.UnknownTradingRequestType;

        /// <summary>
        /// 增发配售ItemsSource
        /// </summary>
        public List<TRXExtraTradingRequestType> ExtraTradingRequestTypeList { get; set; } = new List<TRXExtraTradingRequestType>()
        {
            TRXExtraTradingRequestType.RightsOffering
        };

        /// <summary>
        /// 可用市场
        /// </summary>
        public override List<TRXMarket> Markets => new List<TRXMarket>()
        {
            TRXMarket.SH_A,
            TRXMarket.SZ_A,
            TRXMarket.SZ_OPTION
        };

        /// <summary>
        /// 选中的增发配售类型
        /// </summary>
        public TRXExtraTradingRequestType SelectedExtraTradingRequestType
        {
            get { return selectedExtraTradingRequestType; }
            // Stores the value through the inherited Set helper, which is handed the property
            // expression together with the backing field. ExtraTradingRequestType stays
            // UnknownTradingRequestType, so DoOrder puts this property, not that one, on the
            // request.
            set { Set(() => SelectedExtraTradingRequestType, ref selectedExtraTradingRequestType, value); }
        }
        TRXExtraTradingRequestType selectedExtraTradingRequestType;

        /// <summary>
        /// 可用买卖方向
        /// </summary>
        public override List<TRXSide> Sides { get; }

        public override string TradeName => "增发/配股";

        /// <summary>
        /// 检查报单
        /// </summary>
        /// <returns></returns>
        public override bool CheckOrder()
        {
            // The checks stop at the first failure, so each call shows at most one toast. A
            // TradeUnit of 0 is treated as no product chosen.
            if (TradeUnit == 0)
            {
                Toast.Show("[产品名称]不能为空");
                return false;
            }
            if (Stock == null && Symbol.IsEmpty())
            {
                Toast.Show("[代码]不能为空");
                return false;
            }
            // The pattern only applies to a typed Symbol, because a selected Stock supplies its
            // own symbol. For example "600000" passes, while "600-000" or a symbol containing a
            // space is rejected. An empty Symbol never reaches this check because the previous one
            // catches it.
            if (Stock == null && !new Regex("^[a-zA-Z0-9]+$").Match(Symbol).Success)
            {
                Toast.Show("[代码]只能由数字或字母组成");
                return false;
            }
            // DoOrder reads Market with GetValueOrDefault, so this check is what stops an unset
            // market from reaching the request as the enum's default value.
            if (!Market.HasValue)
            {
                Toast.Show("[市场]不能为空");
                return false;
            }
            //限价委托价格为0
            if (EntrustPrice == 0)
            {
                // DoOrder always sends a limit order, so a zero price or zero quantity is
                // rejected whatever PriceType the form holds.
                if (Stock != null)
                    Toast.Show($"名称:[{Stock.ShortName}],代码:[{Stock.Symbol}],方向:[{SelectedExtraTradingRequestType.GetDescription()}],委托价:[0],不能下单!");
                else
                    Toast.Show($"代码:[{Symbol}],方向:[{SelectedExtraTradingRequestType.GetDescription()}],委托价:[0],不能下单!");
                return false;
            }
            //委托数量
            if (EntrustQty == 0)
            {
                if (Stock != null)
                    Toast.Show($"名称:[{Stock.ShortName}],代码:[{Stock.Symbol}],方向:[{SelectedExtraTradingRequestType.GetDescription()}],委托数量:[0],不能下单!");
                else
                    Toast.Show($"代码:[{Symbol}],方向:[{SelectedExtraTradingRequestType.GetDescription()}],委托数量:[0],不能下单!");
                return false;
            }
            // Runs last, after both zero checks, and its own result decides the outcome.
            if (!CheckEntrustVolume()) return false;
            return true;
        }

        /// <summary>
        /// 算法下单
        /// </summary>
        public override void DoAlgoOrder()
        {
            // Sends nothing to the server, it only raises success as an cytatix.
            RaiseOrderSuccess(TradeType.Algo);
        }

        /// <summary>
        /// 下单
        /// </summary>
        public override void DoOrder()
        {
            // Side and price type are fixed here rather than taken from the form. The symbol comes
            // from the selected Stock when there is one, otherwise from the typed text. DoOrder
            // does not call CheckOrder itself.
            HttpChannel.PlaceExtraOrder(new TRXSingleOrderEx
            {
                TradeUnit = TradeUnit,
                Side = TRXSide.BUY,
                Market = Market.GetValueOrDefault(),
                Symbol = Stock != null ? Stock.Symbol : Symbol,
                Quantity = EntrustQty,
                PriceType = TRXPriceType.LIMIT,
                Price = EntrustPrice,
                ExtraTradingType = SelectedExtraTradingRequestType
            });
            // Raised straight after the request call; this method does not look at any result of
            // that call.
            RaiseOrderSuccess(TradeType.Normal);
        }
    }
}

/*
 * Turns the StandardCoupon entries held by DataCoach into export rows of trade unit, symbol, stock
 * name, market and holding quantity, keyed by trade unit or all under key 0.
 */
using com.galretra.api;
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    [Export("标准券")]
    class ExportStandardCoupon:BaseExport<ExportStandardCoupon>
    {
        public ExportStandardCoupon()
        {
        }
        public ExportStandardCoupon(StandardCoupon standardCoupon)
        {
            // A null argument, or any exception such as one from the stock lookup, is logged to
            // AppLog.ShellLogger and swallowed. The row is still created with whatever was set
            // before, e.g. TradeUnit 0 and null Symbol for a null input.
            try
            {
                if (standardCoupon != null)
                {
                    TradeUnit = standardCoupon.TradeUnit;
                    Symbol = standardCoupon.Symbol;
                    ShortName = DataCoach.Instance.GetStock(standardCoupon.Symbol, standardCoupon.Market)?
                        .ShortName;
                    Market = standardCoupon.Market;
                    LatestQty = standardCoupon.LatestQty;
                }
                else
                {
                    AppLog.ShellLogger.Error("on export standardCoupon,standardCoupon is null");
                }
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }            
        }

        [Export("交易单元")]
        public int TradeUnit { get; }

        [Export("代码")]
        public string Symbol { get; }

        [Export("名称")]
        public string ShortName { get; }

        [Export("市场")]
        public TRXMarket Market { get; }

        [Export("库存数量")]
        public long LatestQty { get; }

        /// <summary>
        /// Null entries are filtered out before construction, so the constructor's null branch is
        /// not reached from here. An empty source yields an empty dictionary in both branches.
        /// </summary>
        public override Dictionary<int, List<ExportStandardCoupon>> Export(bool isGroupbyUnit)
        {
            if (isGroupbyUnit)
                return DataCoach.Instance.GetDataList<GALRETRA.UI.Structs.StandardCoupon>().Where(i=>i!=null).Select(i => new ExportStandardCoupon(i))
                    .GroupBy(i => i.TradeUnit).ToDictionary(i => i.Key, i => i.ToList());
            else
                return DataCoach.Instance.GetDataList<GALRETRA.UI.Structs.StandardCoupon>().Where(i => i != null).Select(i => new ExportStandardCoupon(i)).GroupBy(i => 0)
                    .ToDictionary(i => i.Key, i => i.ToList());
        }
    }
}

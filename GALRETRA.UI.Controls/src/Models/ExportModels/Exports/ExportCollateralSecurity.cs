/*
 * Turns the collateral-security records from DataCoach into export rows with symbol, short name,
 * market, conversion rate and float ratio. The records carry no trade unit, so grouping by unit is
 * switched off and every row is returned under key 0.
 */
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    [Export("担保券")]
    class ExportCollateralSecurity : BaseExport<ExportCollateralSecurity>
    {
        public ExportCollateralSecurity()
        {
        }
        public ExportCollateralSecurity(EX_CollateralSecurity collateralSecurity)
        {
            this.Symbol = collateralSecurity.Symbol;
            // The record's Destination serves as the market both for the name lookup and for the
            // Market column; ShortName is null when no stock matches.
            this.ShortName = DataCoach.Instance.GetStock(collateralSecurity.Symbol, collateralSecurity.Destination)?.ShortName;
            this.Market = collateralSecurity.Destination;
            this.ConversionRate = collateralSecurity.ConversionRate;
            this.FloatRatio = collateralSecurity.FloatRatio;
        }

        /// <summary>
        /// Reports that this export cannot be split by trade unit.
        /// </summary>
        public override bool EnableGroupByUnit => false;

        [Export("代码")]
        public string Symbol { get; }

        [Export("名称")]
        public string ShortName { get; }

        [Export("市场", typeof(Enum2Description))]
        public com.galretra.api.TRXMarket Market { get; }

        [Export("折算率")]
        public double ConversionRate { get; }

        [Export("浮动率")]
        public double FloatRatio { get; }

        /// <summary>
        /// isGroupbyUnit is ignored here. All rows go under key 0, and an empty source yields an
        /// empty dictionary.
        /// </summary>
        public override Dictionary<int, List<ExportCollateralSecurity>> Export(bool isGroupbyUnit)
        {

            return DataCoach.Instance.GetDataList<EX_CollateralSecurity>().Select(i => new ExportCollateralSecurity(i)).GroupBy(i => 0).ToDictionary(i => i.Key, i => i.ToList());

        }
    }
}

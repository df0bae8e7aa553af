/*
 * Exports EX_MarginSecurity records from DataCoach as rows of symbol, short name, market and four
 * ratio values, always as one list under key 0, since no trade unit is copied from these records.
 */
using System.Collections.Generic;
using System.Linq;
using com.galretra.api;
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    [Export("融资融券标的")]
    class ExportMarginSecurity : BaseExport<ExportMarginSecurity>
    {
        public ExportMarginSecurity()
        { }
        public ExportMarginSecurity(EX_MarginSecurity marginSecurity)
        {
            Symbol = marginSecurity.Symbol;
            // The name lookup uses MdSymbol, not the exported Symbol, and passes no market. A
            // missing stock leaves ShortName null.
            ShortName = DataCoach.Instance.GetStock(marginSecurity.MdSymbol)?.ShortName;
            Destination = marginSecurity.Destination;
            Slo_Ratio = marginSecurity.Slo_Ratio;
            Slo_Float_Ratio = marginSecurity.Slo_Float_Ratio;
            Fin_Ratio = marginSecurity.Fin_Ratio;
            Fin_Float_Ratio = marginSecurity.Fin_Float_Ratio;
        }
        /// <summary>
        /// Returns false; Export below also ignores isGroupbyUnit, so the two stay consistent.
        /// </summary>
        public override bool EnableGroupByUnit
        {
            get
            {
                return false;
            }
        }
        [Export("代码")]
        public string Symbol { get; }
        [Export("名称")]
        public string ShortName { get; }
        [Export("市场", typeof(Enum2Description))]
        public TRXMarket Destination { get; }
        [Export("融券保证金比例")]
        public double Slo_Ratio { get; }
        [Export("融券浮动比率")]
        public double Slo_Float_Ratio { get; }
        [Export("融资保证金比例")]
        public double Fin_Ratio { get; }
        [Export("融资浮动比率")]
        public double Fin_Float_Ratio { get; }


        /// <summary>
        /// An empty data list yields an empty dictionary rather than key 0 with no rows.
        /// </summary>
        public override Dictionary<int, List<ExportMarginSecurity>> Export(bool isGroupbyUnit)
        {
            return DataCoach.Instance.GetDataList<EX_MarginSecurity>().Select(i => new ExportMarginSecurity(i)).GroupBy(i => 0).ToDictionary(i => i.Key, i=>i.ToList());
        }
    }
}

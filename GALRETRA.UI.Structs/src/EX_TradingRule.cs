/*
 * Defines a trading rule: lot and quantity limits, a default tick size and price-banded tick
 * sizes. It is stored as one row keyed by TradingRuleCode, with the tick bands in a JSON column.
 * Setting the code also sets HKVisibility for views.
 */
using System.Linq;
using System.Windows;
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace GALRETRA.UI.Structs
{
    [Table]
    public class EX_TradingRule : BaseViewModel
    {
        /// <summary>
        /// Round-trips TickRules through JSON for the TickRules column; a null column value leaves
        /// TickRules null.
        /// </summary>
        [Column("TickRules")]
        [JsonIgnore]
        public string _TickRules
        {
            get { return JsonHelper.ToJson(TickRules); }
            set { this.TickRules = value != null ? JsonHelper.ToObject<DispatcherObservableCollection<TickRule>>(value) : null; }
        }

        Visibility hKVisibility = Visibility.Collapsed;
        [JsonIgnore]
        public Visibility HKVisibility
        {
            get { return hKVisibility; }
            set { Set(() => HKVisibility, ref hKVisibility, value); }
        }
        public int LotSize { get; set; }
        public int MaxQty { get; set; }
        public int MinQty { get; set; }
        public int ShareQty { get; set; }
        [NotMapped]
        public DispatcherObservableCollection<TickRule> TickRules { get; set; }
        public double TickSize { get; set; }

        TradeRuleType tradingRuleCode;
        [JsonConverter(typeof(StringEnumConverter))]
        [Column(IsPrimaryKey = true)]
        public TradeRuleType TradingRuleCode
        {
            get { return tradingRuleCode; }
            set
            {
                Set(() => TradingRuleCode, ref tradingRuleCode, value);
                // Visible when the code's enum name contains HK in any letter case, otherwise
                // Collapsed. This runs on every assignment, including those made while reading
                // JSON.
                this.HKVisibility = value.ToString().ToUpper().Contains("HK") ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        public string TradingRuleName { get; set; }

        public EX_TradingRule()
        {
            this.TickRules = new DispatcherObservableCollection<TickRule>();
        }
    }

    /// <summary>
    /// A band in TickRules that pairs a From–To range with its TickSize.
    /// </summary>
    public class TickRule
    {
        public double From { get; set; }
        public double TickSize { get; set; }
        public double To { get; set; }

        public override string ToString()
        {
            return $"{this.From}到{this.To}价差{this.TickSize}";
        }
    }
}

/*
 * Maps option strategy types to display labels for XAML bindings.
 */
using com.galretra.api.impl;

namespace GALRETRA.UI.Controls.OptionCore
{
    public class TRXOptionStrategyTypeConverter: EnumConverter<TRXOptionStrategyType>
    {
        public override System.Collections.Generic.Dictionary<TRXOptionStrategyType, string> Dict
        {
            get
            {
                // The table has six strategies and no entry for an unknown value, so any strategy
                // not listed falls through to the base Convert and is displayed as "-".
                return new System.Collections.Generic.Dictionary<TRXOptionStrategyType, string>()
                {
                    {TRXOptionStrategyType.BullCallSpread,"认购牛市价差" },
                {TRXOptionStrategyType.BullPutSpread,"认沽牛市价差" },
                {TRXOptionStrategyType.BearCallSpread,"认购熊市价差" },
                {TRXOptionStrategyType.BearPutSpread,"认沽熊市价差" },
                {TRXOptionStrategyType.SellStraddle,"跨式空头" },
                {TRXOptionStrategyType.SellStrangle,"宽跨式空头" }
            };
            }
        }

        /// <summary>
        /// Each markup use in XAML gets a new converter, and its table is rebuilt on every access.
        /// </summary>
        public override object ProvideValue(System.IServiceProvider serviceProvider)
        {
            return new TRXOptionStrategyTypeConverter();
        }
    }

}

/*
 * Base view model for the condition-order fields shared by futures and options legs: the hedge
 * flag, an offset and a strategy value. Each property stores its value and raises change
 * notification through Set. FutureConditionItem extends this class with contract-specific
 * settings. Hedge flag defaults to Speculation, and both numbers start at 0.
 */
namespace JalraTra.UI.Controls.Models
{
    /// <summary>
    /// 条件单有关于期货和期权的共有属性
    /// </summary>
    public class ConditionItem: GALRETRA.UI.CSS.BaseViewModel
    {
        /// <summary>
        /// 投机或套保类型
        /// </summary>
        com.galretra.api.TRXHedgeFlag hedgeFlag = com.galretra.api.TRXHedgeFlag.Speculation;
        /// <summary>
        /// Both values start at 0.0, and the setters apply no range or sign.
        /// </summary>
        double offset;
        double strategyValue;
        /// <summary>
        /// 投机或套保类型
        /// </summary>
        public com.galretra.api.TRXHedgeFlag HedgeFlag
        {
            get { return hedgeFlag; }
            set { Set(() => HedgeFlag, ref hedgeFlag, value); }
        }
        /// <summary>
        /// 偏移
        /// </summary>
        public double Offset
        {
            get { return offset; }
            set
            {
                Set(() => Offset, ref offset, value);
            }
        }
        /// <summary>
        /// 策略值
        /// </summary>
        public double StrategyValue
        {
            get { return strategyValue; }
            set
            {
                Set(() => StrategyValue, ref strategyValue, value);
            }
        }
    }
}

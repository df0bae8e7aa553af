/*
 * Holds one row of the order monitor: buy and sell progress for a key, their merged total and a
 * net exposure ratio, all recomputed together by Update.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;

    public class OrderMonitorItem : NotifyPropertyChanged
    {
        #region Fields

        private MonitorTask buy;
        private MonitorTask buySell;
        private object key;
        private double multipleExposure;
        private MonitorTask sell;
        #endregion Fields

        #region Constructors

        public OrderMonitorItem(object key, MonitorTask buy, MonitorTask sell)
        {
            Key = key;
            Update(buy, sell);
        }

        #endregion Constructors

        #region Properties

        public MonitorTask Buy
        {
            get { return buy; }
            set { Set(ref buy, value); }
        }

        public MonitorTask BuySell
        {
            get { return buySell; }
            set { Set(ref buySell, value); }
        }

        public object Key
        {
            get { return key; }
            set { Set(ref key, value); }
        }

        public double MultipleExposure
        {
            get { return multipleExposure; }
            set
            {
                Set(ref multipleExposure, value);
            }
        }

        public MonitorTask Sell
        {
            get { return sell; }
            set { Set(ref sell, value); }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Buy and Sell must be assigned first because the next two lines read them.
        /// MultipleExposure is net filled over gross filled: buy 300 and sell 100 give 200 / 400 =
        /// 0.5, and nothing filled gives 0.
        /// </summary>
        public void Update(MonitorTask _buy, MonitorTask _sell)
        {
            Buy = _buy;
            Sell = _sell;
            BuySell = Buy + Sell;
            MultipleExposure = MonitorTask.Divide(Buy.Filled - Sell.Filled, Buy.Filled + Sell.Filled);
        }

        /// <summary>
        /// Replaces this row's MonitorTask references with those of a freshly built item with the
        /// same key, so the row object bound in the UI stays the same.
        /// </summary>
        public void Update(OrderMonitorItem item)
        {
            Update(item.Buy, item.Sell);
        }
        #endregion Methods        
    }
}

/*
 * Holds the editable, change-notifying settings of a T0 strategy template: time window, trade
 * amount, exposure limit, product, strategy, template identity and a list of strategy legs.
 * Subclasses react to two events through the virtual hooks OnCollectionChanged, raised when the
 * lazily created leg list changes, and OnProductChanged, raised after each Product assignment. A
 * static helper turns a 17-digit numeric timestamp into a time on today's date.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.T0
{
    /// <summary>
    /// T0策略模板数据
    /// </summary>
    public class T0StrategyTemplateData : BaseViewModel
    {
        #region Prop
        /// <summary>
        /// 起始时间
        /// </summary>
        private DateTime? start = null;
        /// <summary>
        /// 起始时间
        /// </summary>
        public DateTime? Start
        {
            get { return start; }
            set { Set(() => Start, ref start, value); }
        }

        /// <summary>
        /// 末尾时间
        /// </summary>
        private DateTime? end = null;
        /// <summary>
        /// 末尾时间
        /// </summary>
        public DateTime? End
        {
            get { return end; }
            set { Set(() => End, ref end, value); }
        }
        /// <summary>
        /// 交易金额
        /// </summary>
        private double amount = 0;
        /// <summary>
        /// 交易金额
        /// </summary>
        public double Amount
        {
            get { return amount; }
            set { Set(() => Amount, ref amount, value); }
        }

        /// <summary>
        /// 敞口上限
        /// </summary>
        private double openLimit = 30000;
        /// <summary>
        /// 敞口上限
        /// </summary>
        public double OpenLimit
        {
            get { return openLimit; }
            set { Set(() => OpenLimit, ref openLimit, value); }
        }

        /// <summary>
        /// 是否启用产品
        /// </summary>
        private bool productEnable = true;
        private ObservableCollection<T0StrategyLegItem> dataSource;
        private ProductListItem product;
        private StrategySupplierEx selectedT0Strategy;
        /// <summary>
        /// Captured when the object is created, so it holds the date of construction with no time
        /// part.
        /// </summary>
        private DateTime startDate = DateTime.Now.Date;
        private long templateId;
        private string templateName;

        /// <summary>
        /// 股票T0交易数据源
        /// </summary>
        public ObservableCollection<T0StrategyLegItem> DataSource
        {
            get
            {
                // Only the collection created here is subscribed to DataSource_CollectionChanged;
                // a collection assigned through the setter is stored as given.
                if (dataSource == null)
                {
                    dataSource = new ObservableCollection<T0StrategyLegItem>();
                    dataSource.CollectionChanged += DataSource_CollectionChanged;
                }
                return dataSource;
            }
            set
            {
                Set(() => DataSource, ref dataSource, value);
            }
        }

        private void DataSource_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnCollectionChanged();
        }

        /// <summary>
        /// 产品
        /// </summary>
        public ProductListItem Product
        {
            get
            {
                return product;
            }
            set
            {
                Set(() => Product, ref product, value);
                // Called after every assignment, after Set has run, so overrides see the new
                // value.
                OnProductChanged();

            }
        }

        /// <summary>
        /// 是否启用产品
        /// </summary>
        public bool ProductEnable
        {
            get { return productEnable; }
            set
            {
                Set(() => ProductEnable, ref productEnable, value);
            }
        }

        /// <summary>
        /// 策略类型
        /// </summary>
        public StrategySupplierEx SelectedT0Strategy
        {
            get
            {
                return selectedT0Strategy;
            }
            set
            {
                Set(() => SelectedT0Strategy, ref selectedT0Strategy, value);
            }
        }

        /// <summary>
        /// 开始日期
        /// (股票专用 - 20170323)
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return startDate;
            }
            set
            {
                Set(() => StartDate, ref startDate, value);
            }
        }

        /// <summary>
        /// 模板ID
        /// </summary>
        public long TemplateId
        {
            get
            {
                return templateId;
            }
            set
            {
                Set(() => TemplateId, ref templateId, value);
            }
        }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName
        {
            get
            {
                return templateName;
            }
            set
            {
                Set(() => TemplateName, ref templateName, value);
            }
        }

        #endregion

        #region Funcs
        /// <summary>
        /// 转换时间
        /// </summary>
        /// <param name="longTime"></param>
        /// <returns></returns>
        public static DateTime? ConvertDataTime(long longTime)
        {
            try
            {
                // Any value whose decimal text is not exactly 17 characters long yields null.
                if (longTime.ToString().Length != 17)
                    return null;
                // Keeps the last nine digits and drops three more, leaving HHmmss; for
                // 20170323093015123 this gives 93015, so hour 9, minute 30, second 15.
                longTime = (longTime % 1000000000) / 1000;
                int hour = (int)longTime / 10000;
                int minute = ((int)longTime % 10000) / 100;
                int second = (int)longTime % 10000 % 100;
                // The date digits are discarded and today's date is used; an out-of-range hour,
                // minute or second makes the constructor throw, which is logged and turned into
                // null.
                return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, second);
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Empty hook for subclasses, called on every change to the lazily created leg collection.
        /// </summary>
        protected virtual void OnCollectionChanged()
        {

        }
        /// <summary>
        /// Empty hook for subclasses, called after each Product assignment.
        /// </summary>
        protected virtual void OnProductChanged()
        {

        }
        #endregion
    }

}

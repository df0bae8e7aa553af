/*
 * Holds the single persisted scan-order settings row that ScanOrderManager reads and the settings
 * dialog edits through a copy. Only ScanPath raises a change notification, so the folder picker's
 * choice refreshes the binding.
 */
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace GALRETRA.UI.Controls.Component.ScanOrder
{
    [Table]
    public class ScanOrderSetting : NotifyPropertyChanged
    {
        #region Public 属性

        public DisposalType DisposalType { get; set; }

        /// <summary>
        /// 自动启动
        /// </summary>
        public bool IsOpen { get; set; }

        /// <summary>
        /// 是否所有订单下单后弹窗提示下单按钮
        /// </summary>
        public bool IsOrderTip { get; set; }

        /// <summary>
        /// Day of the last rollover, compared by date only in TryStartScan.
        /// </summary>
        public DateTime LastDate { get; set; }


        private string scanPath;

        public string ScanPath
        {
            get { return this.scanPath; }
            set { this.Set(() => ScanPath, ref this.scanPath, value); }
        }


        /// <summary>
        /// Each new instance gets a fresh GUID key. The manager creates and saves only one row.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; } = Guid.NewGuid().ToString();

        #endregion Public 属性

    }
}

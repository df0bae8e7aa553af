/*
 * Holds the auto-cancel settings as a persistable row, with ID as its primary key. Every property
 * raises change notification through Set. Two setters bound their input before storing it:
 * Interval has a floor of 2, and TaskCount has a ceiling of 30. The other properties store
 * whatever they are given. The settings dialog edits a copy of this object built field by field,
 * so a new property also has to be copied there.
 */
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System;

namespace GALRETRA.UI.Controls
{
    [Table]
    public class AutoCancelConfig : NotifyPropertyChanged
    {
        /// <summary>
        /// Each new instance gets a fresh GUID. A copy that must stand for the same row has to
        /// overwrite it.
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; } = Guid.NewGuid().ToString();
        /// <summary>
        /// The field initializer and ColumnDefaultValue both use AskPrice1, so new objects and rows
        /// without a stored value agree.
        /// </summary>
        AskBidPriceType askPriceType = AskBidPriceType.AskPrice1;
        /// <summary>
        /// 买方跑量
        /// </summary>
        [ColumnDefaultValue(AskBidPriceType.AskPrice1)]
        public AskBidPriceType AskPriceType
        {
            get { return askPriceType; }
            set { Set(() => AskPriceType, ref askPriceType, value); }
        }
        /// <summary>
        /// The default BidPrice1 likewise matches its ColumnDefaultValue attribute.
        /// </summary>
        AskBidPriceType bidPriceType = AskBidPriceType.BidPrice1;
        /// <summary>
        /// 卖方跑量
        /// </summary>
        [ColumnDefaultValue(AskBidPriceType.BidPrice1)]
        public AskBidPriceType BidPriceType
        {
            get { return bidPriceType; }
            set { Set(() => BidPriceType, ref bidPriceType, value); }
        }
        /// <summary>
        /// The setter stores the value as given; no range is applied in this class.
        /// </summary>
        int buyHeelPlate;
        /// <summary>
        /// 买方跟价盘口 (最小值0，最大值五档)
        /// </summary>
        public int BuyHeelPlate
        {
            get { return buyHeelPlate; }
            set { Set(() => BuyHeelPlate, ref buyHeelPlate, value); }
        }
        /// <summary>
        /// The field starts at 0, which bypasses the setter's floor until Interval is first
        /// assigned.
        /// </summary>
        int interval;
        /// <summary>
        /// 自动监控时长
        /// </summary>
        public int Interval
        {
            get { return interval; }
            set
            {
                // Values below 2 are raised before Set runs, so assigning 0 or 1 stores and
                // reports 2.
                if (value < 2)
                {
                    value = 2;
                }
                Set(() => Interval, ref interval, value);
            }
        }
        bool isAutoCancel;
        public bool IsAutoCancel
        {
            get { return isAutoCancel; }
            set { Set(() => IsAutoCancel, ref isAutoCancel, value); }
        }
        int sellHeelPlate;
        /// <summary>
        /// 卖方跟价盘口  最小值0，最大值五档
        /// </summary>
        public int SellHeelPlate
        {
            get { return sellHeelPlate; }
            set { Set(() => SellHeelPlate, ref sellHeelPlate, value); }
        }
        /// <summary>
        /// Starts at 0, and the setter places no lower bound on it.
        /// </summary>
        int taskCount;
        /// <summary>
        /// 自动监控次数
        /// </summary>
        public int TaskCount
        {
            get { return taskCount; }
            set
            {
                // Values above 30 are capped before Set runs: assigning 45 stores 30, while a
                // negative value is stored unchanged.
                if (value > 30)
                {
                    value = 30;
                }
                Set(() => TaskCount, ref taskCount, value);
            }
        }
    }
}

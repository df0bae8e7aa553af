/*
 * Supplies the settings dialog with an editable copy of the manager's current config. It also
 * supplies the fixed lists of ask and bid price levels for the two pickers.
 */
using System.Collections.Generic;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls
{
    public class AutoCancelConfigViewModel: GALRETRA.UI.CSS.NotifyPropertyChanged
    {
        AutoCancelConfig autoCancelConfig;

        public AutoCancelConfig AutoCancelConfig
        {
            get { return autoCancelConfig; }
            set { Set(() => AutoCancelConfig, ref autoCancelConfig, value); }
        }

        /// <summary>
        /// The picker offers only levels 1 to 5 of the ask side.
        /// </summary>
        public List<AskBidPriceType> AskPriceTypes { get; set; } = new List<AskBidPriceType>() { AskBidPriceType.AskPrice1, AskBidPriceType.AskPrice2, AskBidPriceType.AskPrice3, AskBidPriceType.AskPrice4, AskBidPriceType.AskPrice5 };

        public AutoCancelConfigViewModel()
        {
            // This copies every property by value, so edits stay off the shared config until Save.
            // ID is copied so the copy replaces its own freshly generated GUID with the stored
            // one. Copying goes through the setters, so a stored Interval of 1 becomes 2 and a
            // TaskCount of 40 becomes 30 in the dialog.
            this.AutoCancelConfig = new AutoCancelConfig() { AskPriceType = AutoCancelManager.Instance.AutoCancelConfig.AskPriceType, BidPriceType = AutoCancelManager.Instance.AutoCancelConfig.BidPriceType, ID = AutoCancelManager.Instance.AutoCancelConfig.ID, Interval = AutoCancelManager.Instance.AutoCancelConfig.Interval, IsAutoCancel = AutoCancelManager.Instance.AutoCancelConfig.IsAutoCancel, TaskCount = AutoCancelManager.Instance.AutoCancelConfig.TaskCount, SellHeelPlate = AutoCancelManager.Instance.AutoCancelConfig.SellHeelPlate, BuyHeelPlate = AutoCancelManager.Instance.AutoCancelConfig.BuyHeelPlate };
        }

        /// <summary>
        /// The bid picker likewise lists only levels 1 to 5.
        /// </summary>
        public List<AskBidPriceType> BidPriceTypes { get; set; } = new List<AskBidPriceType>() { AskBidPriceType.BidPrice1, AskBidPriceType.BidPrice2, AskBidPriceType.BidPrice3, AskBidPriceType.BidPrice4, AskBidPriceType.BidPrice5 };
    }
}

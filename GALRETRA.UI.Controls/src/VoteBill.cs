using System;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 投票议案及其投票状态
    /// </summary>
    public class VoteBill : NotifyPropertyChanged
    {
        private BillStatus billStatus;
        private long voteCount;

        /// <summary>
        /// Static, so one handler hears status changes of every bill; raised by the BillStatus
        /// setter only, not by SetBillStatus.
        /// </summary>
        public static event Action<VoteBill> BillStatusChangedEvent;

        public EX_Vote Vote { get; set; }

        /// <summary>
        /// 累积投票的票数
        /// </summary>
        public long VoteCount
        {
            get => voteCount;
            set => Set(() => VoteCount, ref voteCount, value);
        }

        public BillStatus BillStatus
        {
            get => billStatus;
            set
            {
                SetBillStatus(value);
                BillStatusChangedEvent?.Invoke(this);
            }
        }

        /// <summary>
        /// Sets the status without raising BillStatusChangedEvent, for updates that come from the
        /// bill lists themselves.
        /// </summary>
        public void SetBillStatus(BillStatus status)
        {
            Set(() => BillStatus, ref billStatus, status);
        }
    }
}

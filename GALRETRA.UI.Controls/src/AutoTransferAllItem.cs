/*
 * Holds one account's auto-transfer parameters and raises change notifications through Set so
 * bound cells refresh. The multi-account editor creates one per cached account, serializes it
 * whole to JSON for the parameter table, and later restores Interval, DiffThreshold,
 * MinAmountSystem and MinAmount from that JSON.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
	public class AutoTransferAllItem : NotifyPropertyChanged
	{
        /// <summary>
        /// Key used to match saved parameters, compared as a string against the table's text
        /// Account column.
        /// </summary>
        private int account;
        /// <summary>
        /// 账户
        /// </summary>
        public int Account
        {
            get
            {
                return account;
            }
            set
            {
                Set(() => Account, ref account, value);
            }
        }

        /// <summary>
        /// The multi-account editor rejects values below 60 on checked rows.
        /// </summary>
        private int interval;
        /// <summary>
        /// 间隔（每多少秒进行一次检测），单位：秒
        /// </summary>
        public int Interval
        {
            get
            {
                return interval;
            }
            set
            {
                Set(() => Interval, ref interval, value);
            }
        }

        /// <summary>
        /// The multi-account editor rejects values below 10000 on checked rows.
        /// </summary>
        private double diffThreshold;
        /// <summary>
        /// 平衡差额阈值，不调拨额度小于此值
        /// </summary>
        public double DiffThreshold
        {
            get
            {
                return diffThreshold;
            }
            set
            {
                Set(() => DiffThreshold, ref diffThreshold, value);
            }
        }

        private SelfPeerSystemType minAmountSystem;
        /// <summary>
        /// 最低保留资金市
        /// </summary>
        public SelfPeerSystemType MinAmountSystem
        {
            get
            {
                return minAmountSystem;
            }
            set
            {
                Set(() => MinAmountSystem, ref minAmountSystem, value);
            }
        }

        private double minAmount;
        /// <summary>
        /// 最低保留金额
        /// </summary>
        public double MinAmount
        {
            get
            {
                return minAmount;
            }
            set
            {
                Set(() => MinAmount, ref minAmount, value);
            }
        }
	}
}

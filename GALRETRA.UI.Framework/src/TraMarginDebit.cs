/*
 * Wraps a securities liability for binding with a settable returnable total. The outstanding
 * quantity and the stock are derived from the liability on each read.
 */
using System.Linq.Expressions;
using com.galretra.api;
using com.galretra.api.impl;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Framework {
    public class TraMarginDebit : NotifyPropertyChanged {
        private long summaryReturnable;
        private TRXUISecurityLiability trxUISecurityLiability;

        /// <summary>
        /// OrderQty minus QtyPaid, so 1000 ordered and 300 paid leave 700. Like Stock, it throws
        /// when the liability is null, and it is not re-raised when the liability changes.
        /// </summary>
        public long DebtAmount {
            get {
                return TRXUISecurityLiability.OrderQty - TRXUISecurityLiability.QtyPaid;
            }
        }

        public EX_Stock Stock {
            get {
                return DataCoach.Instance.GetStock(
                    TRXUISecurityLiability.Symbol, TRXUISecurityLiability.Market);
            }
        }

        public long SummaryReturnable {
            get { return summaryReturnable; }
            set { Set(() => SummaryReturnable, ref summaryReturnable, value); }
        }

        public TRXUISecurityLiability TRXUISecurityLiability {
            get { return trxUISecurityLiability; }
            set { Set(() => TRXUISecurityLiability, ref trxUISecurityLiability, value); }
        }
    }
}

/*
 * Wraps a financing liability for binding and looks its stock up in DataCoach by the liability's
 * symbol and market on every read of Stock.
 */
using System.Linq.Expressions;
using com.galretra.api;
using com.galretra.api.impl;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Framework {
    public class TraFinDebit : NotifyPropertyChanged {
        private TRXUIFinancingLiability trxUIFinancingLiability;

        /// <summary>
        /// Throws when TRXUIFinancingLiability is null. Setting the liability raises no Stock
        /// notification.
        /// </summary>
        public EX_Stock Stock {
            get {
                return DataCoach.Instance.GetStock(
                    TRXUIFinancingLiability.Symbol, TRXUIFinancingLiability.Market);
            }
        }

        public TRXUIFinancingLiability TRXUIFinancingLiability {
            get { return trxUIFinancingLiability; }
            set { Set(() => TRXUIFinancingLiability, ref trxUIFinancingLiability, value); }
        }
    }
}

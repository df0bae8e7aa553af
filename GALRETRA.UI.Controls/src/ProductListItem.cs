/*
 * A list-row view model that pairs a CsrProduct with a CsrAccount and shows that account's latest
 * TRXBalance. Setting a different Account loads the balance from DataCoach. A TRXBalance
 * subscription made in the constructor keeps the balance current, and it stays in place until
 * Dispose removes it. Set lets one row be reused for another product and account pair.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using com.galretra.api;
using System;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class ProductListItem : BaseViewModel, IDisposable
    {
        #region RaisePropertyChanged property

        public CsrAccount Account
        {
            get
            {
                return account;
            }
            set
            {
                // The guard compares references, so assigning the same account again neither
                // raises a change nor reloads the balance.
                if (this.account != value)
                {
                    this.Set(() => this.Account, ref account, value);
                    // Reloading here keeps the row from showing the previous account's balance
                    // until the next balance event arrives.
                    TRXBalance = DataCoach.Instance.GetBalacne(Account.AccountID);
                }
            }
        }

        public CsrProduct Product
        {
            get
            {
                return product;
            }
            set
            {
                this.Set(() => this.Product, ref product, value);
            }
        }

        public TRXBalance TRXBalance
        {
            get
            {
                return tRXBalance;
            }
            set
            {
                this.Set(() => this.TRXBalance, ref tRXBalance, value);
            }
        }
        #endregion //RaisePropertyChanged property


        #region MyPrivate member
        CsrAccount account;
        CsrProduct product;
        TRXBalance tRXBalance;
        #endregion //MyPrivateMember

        #region Lifetime
        /// <summary>
        /// Assigning Account runs its setter, which loads the initial balance before the live
        /// subscription starts.
        /// </summary>
        public ProductListItem(CsrProduct product, CsrAccount account)
        {
            Product = product;
            Account = account;
            DataCoach.Instance.SubSingleEvent<TRXBalance>(OnTRXBalance);
        }
        #endregion //Lifetime

        #region public method
        /// <summary>
        /// Without this call, the handler stays subscribed to DataCoach.Instance.
        /// </summary>
        public void Dispose()
        {
            DataCoach.Instance.UnSubSingleEvent<TRXBalance>(OnTRXBalance);
        }

        /// <summary>
        /// The balance reloads only if the new account differs from the current one.
        /// </summary>
        public void Set(CsrProduct product, CsrAccount account)
        {
            Product = product;
            Account = account;
        }
        #endregion //public method

        #region event handler


        /// <summary>
        /// Balance events for every trade unit reach this handler. Only an event whose TradeUnit
        /// equals this row's AccountID replaces the balance; for example, an event for TradeUnit X
        /// updates only rows whose AccountID is X. The DataOp argument is not consulted.
        /// </summary>
        void OnTRXBalance(TRXBalance arg1, DataOp? arg2)
        {
            if (Account == null)
            {
                return;
            }

            if (arg1.TradeUnit != Account.AccountID)
            {
                return;
            }

            TRXBalance = arg1;
        }
        #endregion //event handler
    }
}

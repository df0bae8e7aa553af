/*
 * Serves as the base view model for order confirmation dialogs over a list of basket legs. It
 * keeps the total quantity and amount in step with the legs and pushes dialog-wide settings down
 * to each leg. A null leg list puts the dialog in a close-only mode: the order button is hidden
 * and the close button is shown. The confirm and cancel commands close the window through
 * DialogResult, and derived view models override the confirm step.
 */
namespace GALRETRA.UI.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls.Primitives;

    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;

    public class UcDirectOrderVM : BaseViewModel
    {
        #region Fields

        private double amount;

        private AskBidPriceType askBidType;

        private IEnumerable<AskBidPriceType> askBidTypeList;

        private Visibility closeBtnVisibility;

        private int heelPlate;

        private bool isLock;

        private Visibility orderBtnVisibility;

        private long total;

        #endregion

        #region Constructors and Destructors

        public UcDirectOrderVM(IEnumerable<BasketLegTemplate> legs)
        {
            if (legs == null)
            {
                this.OrderBtnVisibility = Visibility.Collapsed;
                this.CloseBtnVisibility = Visibility.Visible;
            }
            else
            {
                this.OrderBtnVisibility = Visibility.Visible;
                this.CloseBtnVisibility = Visibility.Collapsed;
            }
            this.AskBidTypeList = this.Enums<AskBidPriceType>();
            // Suspended stocks sort first, since true orders above false when descending. ToList
            // fixes this order in a snapshot of the passed legs.
            this.Legs = legs?.OrderByDescending(i => i.Stock?.IsSuspended == true).ToList();
            

            if (!legs.IsEmpty())
            {
                foreach (var leg in this.Legs)
                {
                    // Any property change on a leg recomputes Total and Amount, so quantity or
                    // price edits show up at once.
                    leg.PropertyChanged += (sender, e) => { this.CreateData(); };
                }
            }
            this.SureCommand = new RelayCommand<Window>(this.DoSureCommand);
            this.CancelCommand = new RelayCommand<Window>(this.DoCancelCommand);
            this.OpenPopupCommand = new RelayCommand<Popup>(this.DoOpenPopupCommand);
            this.CreateData();
        }

        #endregion

        #region Public Properties

        public double Amount
        {
            get
            {
                return this.amount;
            }
            set
            {
                this.Set(() => this.Amount, ref this.amount, value);
            }
        }

        /// <summary>
        /// The setter stores the value without a change notification. It then writes both
        /// AskBidType and HeelPlate to every leg, so the legs always carry the pair together.
        /// </summary>
        public AskBidPriceType AskBidType
        {
            get
            {
                return this.askBidType;
            }
            set
            {
                this.askBidType = value;
                if (!this.Legs.IsEmpty())
                {
                    foreach (var leg in this.Legs)
                    {
                        leg.AskBidType = this.AskBidType;
                        leg.HeelPlate = this.HeelPlate;
                    }
                }
            }
        }

        public IEnumerable<AskBidPriceType> AskBidTypeList
        {
            get
            {
                return this.askBidTypeList;
            }
            set
            {
                this.Set(() => this.AskBidTypeList, ref this.askBidTypeList, value);
            }
        }

        public RelayCommand<Window> CancelCommand { get; set; }

        public Visibility CloseBtnVisibility
        {
            get
            {
                return this.closeBtnVisibility;
            }
            set
            {
                this.Set(() => this.CloseBtnVisibility, ref this.closeBtnVisibility, value);
            }
        }

        /// <summary>
        /// Per side, a leg's amount is quantity times price, with the last market price used when
        /// the price is 0 or less. For example, 100 at price 0 with a last price of 12.5 gives
        /// 1,250.00. A leg with neither a price nor market data adds nothing, because summing
        /// nullable values skips nulls.
        /// </summary>
        public string Description
        {
            get
            {
                if (this.Legs == null)
                {
                    return "";
                }
                return
                    $"合计:[{(this.Legs.Count()):N0}]笔  {string.Join("  ", this.Legs.GroupBy(i => i.TRXSide).Select(i => $"{i.Key.GetDescription()}金额:[{i.Sum(j => { var legAmount = (j.Quantity * (j.Price > 0 ? j.Price : j.MarketData?.LastPrice)); return legAmount; }):N2}]元"))}(市价单按最新价格进行预估)";
            }
        }

        public int HeelPlate
        {
            get
            {
                return this.heelPlate;
            }
            set
            {
                this.heelPlate = value;
                if (!this.Legs.IsEmpty())
                {
                    foreach (var leg in this.Legs)
                    {
                        leg.AskBidType = this.AskBidType;
                        leg.HeelPlate = this.HeelPlate;
                    }
                }
            }
        }

        public bool IsLock
        {
            get
            {
                return this.isLock;
            }
            set
            {
                this.Set(() => this.IsLock, ref this.isLock, value);
                // Locking or unlocking is copied to every leg.
                if (!this.Legs.IsEmpty())
                {
                    foreach (var leg in this.Legs)
                    {
                        leg.IsLock = value;
                    }
                }
            }
        }

        public IEnumerable<BasketLegTemplate> Legs { get; set; }

        public RelayCommand<Popup> OpenPopupCommand { get; set; }

        public Visibility OrderBtnVisibility
        {
            get
            {
                return this.orderBtnVisibility;
            }
            set
            {
                this.Set(() => this.OrderBtnVisibility, ref this.orderBtnVisibility, value);
            }
        }

        public RelayCommand<Window> SureCommand { get; set; }

        public long Total
        {
            get
            {
                return this.total;
            }
            set
            {
                this.Set(() => this.Total, ref this.total, value);
            }
        }

        #endregion

        #region Public Methods and Operators

        public virtual void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        /// <summary>
        /// Confirms by closing the dialog with a true result. UcAlgorithmOrderVM overrides this to
        /// validate and ask first.
        /// </summary>
        public virtual void DoSureCommand(Window obj)
        {
            obj.DialogResult = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sums quantity and quantity times price over all legs. Legs 100 at 10 and 200 at 5 give a
        /// Total of 300 and an Amount of 2,000. Unlike Description, there is no last-price
        /// fallback. With no legs, the previous values are kept.
        /// </summary>
        private void CreateData()
        {
            if (!this.Legs.IsEmpty())
            {
                var amount = 0.0;
                long total = 0;
                foreach (var leg in this.Legs)
                {
                    total += leg.Quantity;
                    amount += leg.Quantity * leg.Price;
                }
                this.Total = total;
                this.Amount = amount;
            }
        }

        private void DoOpenPopupCommand(Popup obj)
        {
            // Opens the popup only when it exists and is closed.
            if (obj != null && !obj.IsOpen)
            {
                obj.IsOpen = true;
            }
        }

        #endregion
    }
}

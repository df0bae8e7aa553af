/*
 * Notifying data object that describes an order basket to send: a name, the product and account it
 * trades under, a fund record, a template type and a list of SendBasketItem rows. The T0 close-out
 * dialog fills one and publishes it to the basket trading screen.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using System;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.ETF.Structs
{
    public class SendBasket : NotifyPropertyChanged
    {
        private string basketName;
        public String BasketName
        {
            get { return basketName; }
            set { basketName = value; this.Set(() => this.BasketName, ref basketName, value); }
        }


        /// <summary>
        /// Item1 is the product and Item2 is the account, in that order, as RevertViewModel.OnSure
        /// builds it.
        /// </summary>
        private Tuple<CsrProduct, CsrAccount> product;
        public Tuple<CsrProduct, CsrAccount> Product
        {
            get { return product; }
            set { product = value; this.Set(() => this.Product, ref product, value); }
        }


        private DispatcherObservableCollection<SendBasketItem> sendBasketItems;
        public DispatcherObservableCollection<SendBasketItem> SendBasketItems
        {
            get
            {
                // Created on first read so callers can Add items without assigning a collection
                // first. This lazy creation raises no change notification.
                if (sendBasketItems == null)
                {
                    sendBasketItems = new DispatcherObservableCollection<SendBasketItem>();
                }
                return sendBasketItems;
            }
            set { sendBasketItems = value; this.Set(() => this.SendBasketItems, ref sendBasketItems, value); }
        }


        private TraSecFund traSecFund;
        public TraSecFund TraSecFund

        {
            get
            {
                return traSecFund;
            }

            set
            {
                traSecFund = value;
                this.Set(() => this.TraSecFund, ref traSecFund, value);

            }
        }

        public BasketTemplateType BasketTemplateType { get; internal set; }
    }
}

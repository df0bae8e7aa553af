/*
 * Backs the T0 close-out dialog, which lists ReverViewItem rows. Each row is tied to a position
 * and carries an editable quantity, side and credit position type. On confirm, selected rows with
 * a positive quantity become SendBasketItem entries of one SendBasket. The basket trading screen
 * is then opened, the basket is published to it through MessageHub, and the dialog closes. Cancel
 * only closes the dialog. The caller sets Account, Product, TraSecFund and StrategyId before
 * confirming, and they are copied into the basket.
 */
using Chloe;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using GALRETRA.UI.Controls.ETF.Structs;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Input;

namespace GALRETRA.UI.Controls.T0
{
    public class RevertViewModel : BaseViewModel
    {
        RevertView window;
        public RevertViewModel(RevertView revertView)
        {
            window = revertView;
            this.SureCommand = new DelegateCommand<object>(this.OnSure);
            this.CancelCommand = new DelegateCommand<object>(this.OnCancel);
        }

        private List<ReverViewItem> itemsSource;
        public List<ReverViewItem> ItemsSource
        {
            get { return itemsSource; }
            set { itemsSource = value; this.Set(() => this.ItemsSource, ref itemsSource, value); }
        }

        private List<TRXSide> sides = new List<TRXSide>() { TRXSide.BUY, TRXSide.SELL, TRXSide.ShortSell, TRXSide.BuyRepay };
        public List<TRXSide> Sides
        {
            get { return sides; }
            set { sides = value; this.Set(() => this.Sides, ref sides, value); }
        }

        /// <summary>
        /// Only Unknown is offered as a credit position type.
        /// </summary>
        private List<TRXCreditPositionType> positionTypes = new List<TRXCreditPositionType>() { TRXCreditPositionType.Unknown };
        public List<TRXCreditPositionType> PositionTypes
        {
            get { return positionTypes; }
            set { positionTypes = value; this.Set(() => this.PositionTypes, ref positionTypes, value); }
        }

        public CsrAccount Account { get; set; }

        public CsrProduct Product { get; set; }

        public TraSecFund TraSecFund { get; set; }

        public string StrategyId { get; set; }


        private void OnSure(object o)
        {
            // A null or empty source means nothing to send, so this returns silently, unlike the
            // empty-selection case below, which logs an error.
            if (ItemsSource.IsNullOrEmpty()) return;
            // Rows with zero or negative quantity are dropped even when selected; e.g. three
            // selected rows with quantities 500, 0 and 200 yield two basket items.
            var source = ItemsSource.Where(x => x.IsSelected && x.Quantity > 0).ToList();
            if (source.IsNullOrEmpty())
            {
                AppLog.ShellLogger.Error("无可委托的数据");
                return;
            }

            // The basket name embeds StrategyId, so an unset StrategyId leaves empty brackets in
            // the name.
            var info = new SendBasket() {
                 BasketName = "T0一键平仓StrategyId[" + StrategyId + "]",
                 Product = new Tuple<CsrProduct, CsrAccount>(Product, Account),
                 TraSecFund = TraSecFund,
                 BasketTemplateType = BasketTemplateType.Count,
            };

            foreach (var x in source)
            {
                // Each row needs a non-null Stock here; setting Position fills it. The long
                // quantity widens to double and the stock's Destination is cast to TRXMarket.
                info.SendBasketItems.Add(new SendBasketItem(x.Stock.Symbol, (TRXMarket)x.Stock.Destination, x.Quantity, x.Side, x.CreditPositionType));
            }

            // The publish is passed to the menu switch as a callback rather than called directly,
            // so when it runs depends on MenuManager.
            MenuManager.Instance.SetContent(MenuItemType.BasketTrade, () => { 
            MessageHub.PubAppMsg(info); }, true);
            this.window.Close();
        }

        private void OnCancel(object o)
        {
            this.window.Close();
        }


        public ICommand SureCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
    }

    /// <summary>
    /// One row of the close-out dialog. Rows start selected, so every row with a positive quantity
    /// is sent unless the user clears it.
    /// </summary>
    public class ReverViewItem : BaseViewModel
    {
        private bool isSelected = true;
        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value; this.Set(() => this.IsSelected, ref isSelected, value);
            }
        }

        private bool isAdjust = false;
        public bool IsAdjust
        {
            get
            {
                return isAdjust;
            }
            set
            {
                isAdjust = value; this.Set(() => this.IsAdjust, ref isAdjust, value);
            }
        }

        private Structs.EX_Stock stock;
        public Structs.EX_Stock Stock
        {
            get
            {
                return stock;
            }
            set
            {
                stock = value; this.Set(() => this.Stock, ref stock, value);
            }
        }


        private TRXPosition position;
        public TRXPosition Position
        {
            get
            {
                return position;
            }
            // Setting a non-null position also resolves Stock from DataCoach, using the position's
            // symbol and its market converted by Utils.Convert. A null position leaves the
            // previous Stock in place.
            set
            {
                position = value;
                this.Set(() => this.Position, ref position, value);
                if (Position != null)
                    Stock = DataCoach.Instance.GetStock(this.Position.Symbol, com.galretra.api.impl.Utils.Convert(this.Position.Market));
            }
        }



        /// <summary>
        /// OnSure treats values of zero or below as not sendable.
        /// </summary>
        private long quantity;
        public long Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value; this.Set(() => this.Quantity, ref quantity, value);
            }
        }

        TRXSide side;
        public TRXSide Side
        {
            get { return side; }
            set { side = value; this.Set(() => this.Side, ref side, value); }
        }


        private TRXCreditPositionType creditPositionType;
        public TRXCreditPositionType CreditPositionType
        {
            get
            {
                return creditPositionType;
            }
            set
            {
                creditPositionType = value; this.Set(() => this.CreditPositionType, ref creditPositionType, value);
            }
        }
    }
}

/*
 * Shows a modal dialog that settles a list of compact-repay rows either by selling or by returning
 * stock directly, and places one order per row with a positive quantity. The constructor calls Sub
 * on every row and the Closing handler calls UnSub on each, so the rows' subscriptions last only
 * while the window is open. Choosing RepayType rewrites every row's Quantity, and choosing
 * AskBidPriceType pushes that price type down to every row. Sure reads both row and view state to
 * pick the request. Show returns the side that was confirmed, or null when the dialog is
 * cancelled.
 */
using com.galretra.api;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public partial class BatchRepayView : WindowBase
    {
        /// <summary>
        /// These are the two sides the dialog offers, and the RepayType setter only adjusts
        /// quantities for these two.
        /// </summary>
        public List<com.galretra.api.TRXSide> RepayTypeList { get; set; } = new List<com.galretra.api.TRXSide>()
        {
             com.galretra.api.TRXSide.SELL ,
             com.galretra.api.TRXSide.StockRepay ,
        };
        private RelayCommand cancelCommand;

        private RelayCommand sureCommand;

        private com.galretra.api.TRXSide repayType;
        /// <summary>
        /// Only the field starts as LastPrice; the setter is not run at construction, so rows keep
        /// their own price type until the user picks one.
        /// </summary>
        private AskBidPriceType askBidPriceType = AskBidPriceType.LastPrice;

        /// <summary>
        /// Price choices run from the fifth ask down through the last price to the fifth bid.
        /// </summary>
        public List<AskBidPriceType> AskBidPriceTypes { get; set; } = new List<AskBidPriceType>
        {
            AskBidPriceType.AskPrice5,
            AskBidPriceType.AskPrice4,
            AskBidPriceType.AskPrice3,
            AskBidPriceType.AskPrice2,
            AskBidPriceType.AskPrice1,
            AskBidPriceType.LastPrice,

            AskBidPriceType.BidPrice1,
            AskBidPriceType.BidPrice2,
            AskBidPriceType.BidPrice3,
            AskBidPriceType.BidPrice4,
            AskBidPriceType.BidPrice5
        };

        public BatchRepayView(List<RefApplyCompactRepayModel> repayList)
        {
            this.InitializeComponent();
            // RepayList must be set before RepayType, because the RepayType setter iterates it to
            // fill in quantities.
            this.RepayList = repayList;
            this.RepayType = TRXSide.SELL;
            foreach (var i in this.RepayList)
            {
                i.Sub();
            }
            this.Closing += this.BatchRepayView_Closing;
            this.DataContext = this;
        }

        public List<RefApplyCompactRepayModel> RepayList
        {
            get;
        }

        public ICommand CancelCommand
        {
            get
            {
                // The command is built on first read and reused afterwards.
                if (this.cancelCommand == null)
                {
                    this.cancelCommand = new RelayCommand(this.Cancel);
                }

                return this.cancelCommand;
            }
        }

        public ICommand SureCommand
        {
            get
            {
                if (this.sureCommand == null)
                {
                    this.sureCommand = new RelayCommand(this.Sure);
                }

                return this.sureCommand;
            }
        }
        public TRXSide RepayType
        {
            get
            {
                return this.repayType;
            }

            set
            {
                this.repayType = value;

                switch (value)
                {
                    case TRXSide.SELL:
                        foreach (var i in this.RepayList)
                        {
                            // Selling proposes the full amount still to be repaid.
                            i.Quantity = i.RepayQuantity;
                        }
                        break;
                    case TRXSide.StockRepay:
                        foreach (var i in this.RepayList)
                        {
                            // Returning stock directly can use no more than is held: LatestQty 300
                            // against RepayQuantity 500 gives 300, while a row with no position
                            // gets 0 and is skipped by Sure.
                            i.Quantity = i.Position?.LatestQty ?? 0;
                            if (i.Quantity > i.RepayQuantity)
                            {
                                i.Quantity = i.RepayQuantity;
                            }
                        }
                        break;
                }
            }
        }
        public AskBidPriceType AskBidPriceType
        {
            get
            {
                return this.askBidPriceType;
            }

            set
            {
                this.askBidPriceType = value;
                foreach (var i in this.RepayList)
                {
                    i.AskBidPriceType = value;
                }
            }
        }

        public static TRXSide? Show(List<RefApplyCompactRepayModel> repayList)
        {
            BatchRepayView batch = new BatchRepayView(repayList);
            // Only a confirmed dialog reports its side; a null result counts as cancelled.
            if (batch.ShowDialog() ?? false)
            {
                return batch.RepayType;
            }
            else
            {
                return null;
            }

        }

        private void BatchRepayView_Closing(object sender, CancelEventArgs e)
        {
            foreach (var i in this.RepayList)
            {
                i.UnSub();
            }
        }

        private void Cancel()
        {
            this.DialogResult = false;
        }
        private void Sure()
        {
            foreach (var i in this.RepayList.Where(i => i.Quantity > 0))
            {
                switch (this.RepayType)
                {
                    case TRXSide.SELL:
                        // Sell-to-repay goes out as a limit order at the row's Price, with the
                        // row's AccountID as trade unit and the selected side.
                        Net.HttpChannel.PlaceExtraOrder(new com.galretra.api.TRXSingleOrderEx()
                        {
                            CreditPositionType = i.CreditPositionType,
                            Market = i.Market,
                            Quantity = i.Quantity,
                            Symbol = i.Symbol,
                            TradeUnit = i.AccountID,
                            Side = this.RepayType,
                            PriceType = TRXPriceType.LIMIT,
                            Price = i.Price
                        });
                        break;
                    case TRXSide.StockRepay:
                        // Direct return takes its stock account from the row's first
                        // RefApplyCompactList entry.
                        Net.HttpChannel.CreditSecurityRepay(new com.galretra.api.impl.TRXCreditSecurityRepayRequest
                        {
                            StockAccount = i.RefApplyCompactList.FirstOrDefault().StockAccount,
                            CreditPositionType = i.CreditPositionType,
                            Market = i.Market,
                            Quantity = i.Quantity,
                            Symbol = i.Symbol,
                            TradeUnit = i.AccountID
                        });
                        break;
                }
            }

            this.DialogResult = true;
            // Re-applies the Quantity filter to report how many rows were sent.
            Toast.Show($"还券{this.RepayList.Count(i => i.Quantity > 0)}条,已下单");
        }
    }
}

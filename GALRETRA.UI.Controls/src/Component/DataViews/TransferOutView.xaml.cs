/*
 * Lists credit-account positions for the view's trade unit, lets the user tick them, and submits
 * transfers of them out to the matching normal stock account. The constructor builds the
 * TransferModel with a search predicate and subscribes to pushed TRXPosition updates.
 * OnTRXPosition merges each position into the model: a row with the same trade unit, symbol and
 * market has its position replaced, and a new row is added only for the current trade unit when
 * the collateral security's status is Normal. Changing TradeUnit clears the model and replays
 * every cached position. DoTransferCommand takes the ticked rows, resolves the target account,
 * lets a dialog set quantities, and sends one order per positive quantity.
 */
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using com.galretra.api.impl;
using GALRETRA.UI.Utility;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GALRETRA.UI.Structs;
using com.galretra.api;
using System;
using System.Linq;
using GALRETRA.UI.CSS;
using Prism;
using com.cytatix.jalratra.common.netcomm.proto;

namespace GALRETRA.UI.Controls.Component.DataViews
{
    public partial class TransferOutView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered with plain PropertyMetadata, so unlike BaseDataView's TradeUnit it is not
        /// two-way by default.
        /// </summary>
        public static readonly DependencyProperty TradeUnitProperty =
              DependencyProperty.Register(nameof(TradeUnit), typeof(int), typeof(TransferOutView), new PropertyMetadata(0, OnTradeUnitChanged));

        private TransferModel<TraSecPosition> transferModel;

        public TransferOutView()
        {
            InitializeComponent();
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // The predicate receives a row and the filter text. Empty text matches every row;
                // otherwise the position's symbol must contain the text.
                this.TransferModel = new TransferModel<TraSecPosition>((i, f) =>
                {
                    return f.IsEmpty() || i.TRXPosition.Symbol.Contains(f);
                });

                this.TransferCommand = new RelayCommand(DoTransferCommand);

                DataCoach.Instance.SubSingleEvent<TRXPosition>(OnTRXPosition);
            }
        }

        public int TradeUnit
        {
            get => (int)base.GetValue(TradeUnitProperty);

            set => SetValue(TradeUnitProperty, value);
        }

        public RelayCommand TransferCommand { get; }

        public TransferModel<TraSecPosition> TransferModel
        {
            get => transferModel;
            set
            {
                this.transferModel = value;
                RaisePropertyChanged(nameof(TransferModel));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private static void OnTradeUnitChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                if (d is TransferOutView view)
                {
                    // The model is cleared before the replay, so rows of the previous trade unit
                    // are dropped. Because the replay goes through OnTRXPosition, the trade-unit
                    // and Normal-status rules apply to it as well.
                    view.TransferModel.Clearr();

                    foreach(var position in DataCoach.Instance.GetDataList<TRXPosition>())
                    {
                        view.OnTRXPosition(position);
                    }
                }
            }
        }

        private void OnTRXPosition(TRXPosition _position, DataOp? arg2 = null)
        {
            // Invoke blocks the caller until the UI thread has run the delegate, so Source is
            // changed only on the UI thread.
            this.Dispatcher.Invoke(() =>
            {
                // A row is identified by trade unit, symbol and market together.
                var modelCollection = this.TransferModel.Source.FirstOrDefault(i => i.Content.TRXPosition.TradeUnit == _position.TradeUnit && i.Content.TRXPosition.Symbol == _position.Symbol && i.Content.TRXPosition.Market == _position.Market);
                if(modelCollection != null)
                {
                    modelCollection.Content.TRXPosition = _position;
                }
                else
                {
                    if(_position.TradeUnit == this.TradeUnit)
                    {
                        // The lookup key is symbol, a dot, then the market name; symbol X with
                        // market name M gives "X.M".
                        var secu = DataCoach.Instance.GetCollateralSecurity(_position.Symbol + "." + _position.Market.GetMarketName());
                        if (secu?.Status == SecurityStatus.Normal)
                        {
                            this.TransferModel.Source.Add(new SelectorItem<TraSecPosition>()
                            {
                                Content = new TraSecPosition()
                                {
                                    TRXPosition = _position
                                },
                            });
                            // The filter is reapplied after an add so that a new row respects the
                            // current filter text. The update branch above does not reapply it.
                            this.TransferModel.Filt();
                        }
                        
                    }
                }
            });
        }

        private void DoTransferCommand()
        {
            // This query is lazy. It is evaluated by IsEmpty and again when TransformView reads
            // it.
            var source = this.TransferModel.Source.Where(i => i.IsSelected).Select(i => i.Content);

            if (!source.IsEmpty())
            {
                // This first lookup by TradeUnit is used only for its ProductID. The next line
                // replaces it with the Stock-type account of the same product, which becomes the
                // transfer target.
                var account = DataCoach.Instance.GetAccount(TradeUnit);

                account = DataCoach.Instance.GetDataList<CsrAccount>().FirstOrDefault(i => i?.AccountType == GALRETRA.UI.Structs.AccountType.Stock && i.ProductID == account.ProductID);
                if (account == null)
                {
                    Toast.Show("无法找到目标交易单元，无法执行划出操作");
                    return;
                }

                // The dialog returns the rows with the quantities it set; rows left at zero or
                // below are skipped below.
                var trans = TransformView.Show(source, TRXCollateralActionType.FromCreditToNormalAccount, account.AccountID);

                if (!trans.IsEmpty())
                {
                    foreach (var position in trans)
                    {
                        if (position.Quantity > 0)
                        {
                            // The credit side is this view's trade unit and the normal side is the
                            // resolved stock account's ID.
                            HttpChannel.PlaceColleteralOrder(new TRXCollateralInOrOutOrder
                            {
                                Action = TRXCollateralActionType.FromCreditToNormalAccount,
                                CreditTradeUnit = TradeUnit,
                                Market = position.TRXPosition.Market,
                                NormalTradeUnit = account.AccountID,
                                Quantity = position.Quantity,
                                Symbol = position.TRXPosition.Symbol,
                                CostPrice = position.TRXPosition.CostPrice,
                            });
                        }
                    }
                }
            }
            else
            {
                // Shown when no row is ticked.
                Toast.Show("未选择任何[持仓记录]");
            }
        }

        private void RaisePropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

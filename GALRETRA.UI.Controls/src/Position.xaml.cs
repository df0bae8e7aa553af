/*
 * Window showing one account's balance and positions. It takes a snapshot of the account's
 * positions, then subscribes to position and balance events and keeps only those for the selected
 * trade unit. Existing rows are updated in place, new ones are appended and the view is refreshed.
 * Both handlers are removed when the window closes.
 */
namespace GALRETRA.UI.Controls {
    using CSS;
    using Framework;
    using Structs;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Data;
    using com.galretra.api;

    public partial class Position : WindowBase, INotifyPropertyChanged {
        private TRXBalance balance;

        public Position(CsrAccount selectedAccount, TRXBalance balance) {
            this.InitializeComponent();
            this.SelectedAccount = selectedAccount;
            this.Balance = balance;
            // The snapshot is taken before subscribing, so positions already held are listed and
            // later events update them.
            this.Positions = DataCoach.Instance
                .GetData<TRXPosition>().Where(i => i.TradeUnit == selectedAccount.AccountID)
                .Select(i => new TraSecPosition { TRXPosition = i }).ToList();
            DataCoach.Instance.SubSingleEvent<TRXPosition>(this.OnPosition);
            DataCoach.Instance.SubSingleEvent<TRXBalance>(this.OnBalance);
            this.DataContext = this;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public CsrAccount SelectedAccount { get; }
        public TRXBalance Balance {
            get {
                return this.balance;
            }
            set {
                this.balance = value;
                // Raised by name so the bindings to Balance refresh when a newer balance arrives.
                this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs("Balance"));
            }
        }
        public List<TraSecPosition> Positions { get; }

        protected override void OnClosed(System.EventArgs e) {
            base.OnClosed(e);
            DataCoach.Instance.UnSubSingleEvent<TRXPosition>(this.OnPosition);
            DataCoach.Instance.UnSubSingleEvent<TRXBalance>(this.OnBalance);
        }

        /// <summary>
        /// Balances for other trade units are ignored.
        /// </summary>
        private void OnBalance(TRXBalance balance, DataOp? dataOp) {
            if (balance.TradeUnit == this.SelectedAccount.AccountID) {
                this.Balance = balance;
            }
        }

        /// <summary>
        /// A row matches on symbol, market and trade unit and has its position replaced. Because
        /// Positions is a plain List, an added row only appears after its default view is refreshed
        /// on the window's dispatcher.
        /// </summary>
        private void OnPosition(TRXPosition position, DataOp? dataOp) {
            if (position.TradeUnit == this.SelectedAccount.AccountID) {
                var findPosition = this.Positions.FirstOrDefault(i => (i.TRXPosition.Symbol == position.Symbol) && (i.TRXPosition.Market == position.Market) &&
                                                                      (i.TRXPosition.TradeUnit == position.TradeUnit));
                if (findPosition != null) {
                    findPosition.TRXPosition = position;
                }
                else {
                    this.Positions.Add(new TraSecPosition { TRXPosition = position });
                    this.Dispatcher.Invoke(() => CollectionViewSource.GetDefaultView(this.Positions).Refresh());
                }
            }
        }
    }
}

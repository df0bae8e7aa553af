/*
 * A view model for one trade unit's funds row. It holds the unit's balance, connection status,
 * freeze status, approval count and option asset, and it derives the account, product, permission,
 * brushes and button label from DataCoach and LoginInfo on each read. Setting TRXBalance runs Cal,
 * which adds the HK market value to the total asset and sums position profit and loss for the
 * unit. Setters also raise change notices for the properties that depend on them.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs.APIStructs;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GALRETRA.UI.Structs {

    public class TraSecFund : BaseViewModel {
        private int approvalCount;
        private TRXBalance lKXCashReportRsp;
        /// <summary>
        /// A new row starts as connected and normal, so both brushes show green until a status
        /// arrives.
        /// </summary>
        private TRXTradeUnitConnectStatus connectStatus = TRXTradeUnitConnectStatus.Connected;
        private TRXTradeUnitStatus status = TRXTradeUnitStatus.Normal;
        private OptionAssetEx optionAsset;
        private double totalAssetWithHK;
        private double profitAndLoss;

        public TraSecFund() { }

        public CsrAccount Account {
            get {
                // With no balance yet, trade unit 0 is looked up.
                return DataCoach.Instance.GetAccount(TRXBalance?.TradeUnit ?? 0);
            }
        }

        public int ApprovalCount {
            get {
                return approvalCount;
            }
            set {
                this.Set(() => ApprovalCount, ref approvalCount, value);
                // IsNeedApproval depends on this count, so its change is raised too.
                RaisePropertyChanged(() => IsNeedApproval);
            }
        }

        public Visibility ApprovalVisibility {
            get {
                // The approval column is shown only for products under the Advisor manage model; a
                // missing account or product collapses it.
                return CsrProduct?.ManageModel == ManageModel.Advisor ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public TRXTradeUnitConnectStatus ConnectStatus {
            get {
                return connectStatus;
            }
            set {
                this.Set(() => ConnectStatus, ref connectStatus, value);
                RaisePropertyChanged(() => ConnectStatusBrush);
            }
        }

        public Brush ConnectStatusBrush {
            get {
                // Disconnected and Unknown show red; every other connection status shows green.
                if (ConnectStatus == TRXTradeUnitConnectStatus.Disconnected || ConnectStatus == TRXTradeUnitConnectStatus.Unknown) {
                    return Brushes.Red;
                }
                return Brushes.Green;
            }
        }

        public CsrProduct CsrProduct {
            get {
                // Resolved through Account on each read; a missing account looks up product 0.
                return DataCoach.Instance.GetProduct(Account?.ProductID ?? 0);
            }
        }

        public string FrozenBtnName {
            get {
                // The label names the opposite action: the unfreeze text while frozen, the freeze
                // text otherwise.
                return Status == TRXTradeUnitStatus.Frozen ? "解冻" : "冻结";
            }
        }

        public bool IsNeedApproval {

            get {
                return ApprovalCount > 0;
            }
        }

        public OptionAssetEx OptionAsset {

            get {
                return optionAsset;
            }
            set {
                this.Set(() => OptionAsset, ref optionAsset, value);
            }
        }

        public Permission Permission {
            get {

                // Requires TRXBalance to be set, since its trade unit is read directly here. A
                // unit absent from LoginInfo.AccountPermission gets Permission.Unknow.
                if (!LoginInfo.AccountPermission.ContainsKey(TRXBalance.TradeUnit)) {
                    return Permission.Unknow;
                }
                // Permissions for the unit are OR-combined into one flag set; an empty list yields
                // Permission.Unknow.
                return LoginInfo.AccountPermission[TRXBalance.TradeUnit].Aggregate(Permission.Unknow, (Permission current, Permission item) => {
                    return current | item;
                });
            }
        }

        public TRXTradeUnitStatus Status {
            get {
                return status;
            }
            set {
                this.Set(() => Status, ref status, value);
                RaisePropertyChanged(() => StatusBrush);
                // Both the brush and the button label derive from Status, so both changes are
                // raised.
                RaisePropertyChanged(() => FrozenBtnName);
            }
        }

        public Brush StatusBrush {
            get {
                // Frozen shows red, Uninitialized dark orange, and anything else green.
                if (Status == TRXTradeUnitStatus.Frozen) {
                    return Brushes.Red;
                }
                if (Status == TRXTradeUnitStatus.Uninitialized) {
                    return Brushes.DarkOrange;
                }
                return Brushes.Green;
            }
        }

        public double TotalAssetWithHK {

            get {
                return totalAssetWithHK;
            }
            set {
                this.Set(() => TotalAssetWithHK, ref totalAssetWithHK, value);

            }
        }

        public TRXBalance TRXBalance {
            get {
                return lKXCashReportRsp;
            }
            set {
                this.Set(() => TRXBalance, ref lKXCashReportRsp, value);
                // Totals are recomputed on every new balance. With a null balance, Cal returns
                // early and the previous totals stay.
                Cal();
            }
        }

        public double ProfitAndLoss {

            get {
                return profitAndLoss;
            }
            set {
                this.Set(() => ProfitAndLoss, ref profitAndLoss, value);

            }
        }

        public void Cal() {
            // Only a TRXBalanceEx carries the HK market value; a plain TRXBalance leaves
            // TotalAssetWithHK and ProfitAndLoss unchanged.
            var tempBalanceCss = TRXBalance as TRXBalanceEx;
            if (tempBalanceCss == null) {
                return;
            }
            var positions = DataCoach.Instance.GetDataList<TRXPosition>();
            // For example, a total asset of 1000 and an HK market value of 200 give 1200.
            TotalAssetWithHK = TRXBalance.TotalAsset + tempBalanceCss.HKMarketValue;
            // Raises the TRXBalance change again by name, so bindings read the balance again.
            RaisePropertyChanged("TRXBalance");
            // Sums profit and loss over all DataCoach positions with this row's trade unit;
            // positions of +50 and -20 give 30, and no matching positions give 0.
            ProfitAndLoss = positions.Where(i => i.TradeUnit == TRXBalance.TradeUnit).Sum(i => i.ProfitAndLoss);
        }
    }
}

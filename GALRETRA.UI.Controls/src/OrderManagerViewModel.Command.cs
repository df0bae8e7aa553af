using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls {
    public partial class OrderManagerViewModel {
        #region Command
        public RelayCommand<Selectable<OrderInfo>> ApprovalAllCommand { get; private set; }

        public RelayCommand<Selectable<OrderInfo>> ApprovalAllSureCommand { get; private set; }

        public RelayCommand<Selectable<OrderInfo>> ApprovalCommand { get; set; }

        public RelayCommand<Selectable<OrderInfo>> ApprovalSureCommand { get; set; }

        public RelayCommand<Selectable<OrderInfo>> CancelAllChildOrderCommand { get; set; }

        public RelayCommand<Selectable<OrderInfo>> CancelAllOrderCommand { get; private set; }

        public RelayCommand<Selectable<OrderInfo>> CancelChildOrderCommand { get; set; }

        public RelayCommand<Selectable<OrderInfo>> CancelOrderCommand { get; private set; }

        public RelayCommand<DataGrid> ExcelExportCommand { get; set; }

        public RelayCommand<TraSecFund> FrozenCommand { get; set; }
        #endregion

        #region Service
        /// <summary>
        /// Sends approved for every pending order in the grid, checked or not.
        /// </summary>
        private void DoApprovalAllCommand(Selectable<OrderInfo> obj) {
            foreach (var order in obj.Children) {
                if (order.TRXOrderReport.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL) {
                    HttpChannel.ApproveOrder(order.TRXOrderReport.TradeUnit, order.TRXOrderReport.OrderID, TRXApprovalStatus.APPROVED, null);
                }
            }
        }
        /// <summary>
        /// Same as approve-all but sends the approve status value.
        /// </summary>
        private void DoApprovalAllSureCommand(Selectable<OrderInfo> obj) {
            foreach (var order in obj.Children) {
                if (order.TRXOrderReport.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL) {
                    HttpChannel.ApproveOrder(order.TRXOrderReport.TradeUnit, order.TRXOrderReport.OrderID, TRXApprovalStatus.APPROVED, null);
                }
            }
        }
        /// <summary>
        /// Opens the approval dialog with only the checked pending orders; nothing is sent from
        /// here.
        /// </summary>
        private void DoApprovalCommand(Selectable<OrderInfo> obj) {
            OrderApprove.Show(obj.Children.Where(i => i.IsSelected == true && i.TRXOrderReport.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL).Select(i => i.TRXOrderReport).ToList(), ApproveOrderType.Order);
        }
        /// <summary>
        /// Sends approve for every checked order without rechecking that it is still pending.
        /// </summary>
        private void DoApprovalSureCommand(Selectable<OrderInfo> obj) {
            foreach (var order in obj.Children.Where(i => i.IsSelected == true)) {
                HttpChannel.ApproveOrder(order.TRXOrderReport.TradeUnit, order.TRXOrderReport.OrderID, TRXApprovalStatus.APPROVED, null);
            }
        }
        /// <summary>
        /// Cancels every child not yet filled, canceled, partially canceled or rejected, whether
        /// checked or not, and unchecks them.
        /// </summary>
        private void DoCancelAllChildOrderCommand(Selectable<OrderInfo> selectable) {
            var selList = selectable.Children.Where(i => {
                return i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED;
            }).ToArray();
            if (selList.IsEmpty()) {
                Toast.Show("无可撤单订单");
                return;
            }
            // The callback turns the confirmation off for later cancels when the user chooses that
            // in the box.
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true) {
                if (MessageBoxEx.Show("是否撤单选中的订单?", MessageBoxButton.YesNo,
                    MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None,
                    () => {
                        DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false;
                    }) != MessageBoxResult.Yes)
                    return;
            }
            foreach (var item in selList) {
                // Requests are sent one per order; the toast reports how many were sent, not how
                // many succeeded.
                HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = item.TRXOrderReport.TradeUnit, OrderID = item.OrderID });
                item.IsSelected = false;
            }
            Toast.Show($"撤销指令发送完成,共发出[{selList.Count()}]条撤单请求");
        }

        /// <summary>
        /// Cancels every open order in the grid regardless of check state.
        /// </summary>
        private void DoCancelAllOrder(Selectable<OrderInfo> selectable) {
            var selList = selectable.Children.Where(i => {
                return i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED;
            }).ToArray();
            if (selList.IsEmpty()) {
                Toast.Show("无可撤单订单");
                return;
            }
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true) {
                if (MessageBoxEx.Show("是否撤销全部订单?", MessageBoxButton.YesNo,
                    MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None,
                    () => {
                        DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false;
                    }) != MessageBoxResult.Yes)
                    return;
            }
            foreach (var item in selList) {
                HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = item.TRXOrderReport.TradeUnit, OrderID = item.OrderID });
            }
            Toast.Show($"撤销指令发送完成,共发出[{selList.Count()}]条撤单请求");
        }

        /// <summary>
        /// Only checked children that are still open are cancelled.
        /// </summary>
        private void DoCancelChildOrderCommand(Selectable<OrderInfo> selectable) {

            var selList = selectable.Children.Where(i => i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED
                                                    && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
                                                    && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
                                                    && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED
                                                    && i.IsSelected.GetValueOrDefault()).ToList();
            if (selList.IsEmpty()) {
                Toast.Show("未选中可撤单订单");
                return;
            }
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true) {
                if (MessageBoxEx.Show("是否撤单选中的订单?", MessageBoxButton.YesNo,
                    MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None,
                    () => {
                        DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false;
                    }) != MessageBoxResult.Yes)
                    return;
            }
            foreach (var item in selList) {
                HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = item.TRXOrderReport.TradeUnit, OrderID = item.OrderID });
            }
            Toast.Show($"撤销指令发送完成,共发出[{selList.Count()}]条撤单请求");
        }

        /// <summary>
        /// Only checked orders that are still open are cancelled.
        /// </summary>
        private void DoCancelOrder(Selectable<OrderInfo> selectable) {
            var selList = selectable.Children.Where(i => i.TRXOrderReport.OrderStatus != TRXOrderStatus.FILLED
                                                    && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
                                                    && i.TRXOrderReport.OrderStatus != TRXOrderStatus.CANCELED
                                                    && i.TRXOrderReport.OrderStatus != TRXOrderStatus.REJECTED
                                                    && i.IsSelected.GetValueOrDefault()).ToList();
            if (selList.IsEmpty()) {
                Toast.Show("未选中可撤单订单");
                return;
            }
            if (DataCoach.Instance.GetUserConfig()?.IsTipOnCancelOrder == true) {
                if (MessageBoxEx.Show("是否撤单选中的订单?", MessageBoxButton.YesNo,
                    MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None,
                    () => {
                        DataCoach.Instance.GetUserConfig().IsTipOnCancelOrder = false;
                    }) != MessageBoxResult.Yes)
                    return;
            }
            foreach (var item in selList) {
                HttpChannel.CancelOrder(new TRXOrderCancelRequest { TradeUnit = item.TRXOrderReport.TradeUnit, OrderID = item.OrderID });
            }
            Toast.Show($"撤销指令发送完成,共发出[{selList.Count()}]条撤单请求");
        }
        /// <summary>
        /// File name is the grid's export name plus a timestamp, e.g. Orders_20240105_093012;
        /// without an export name the fixed default is used.
        /// </summary>
        private void DoExcelExportCommand(DataGrid obj) {
            string name = "导出";
            var exportname = obj.GetExportName();
            if (exportname != null) {
                name = $"{exportname}_{DateTime.Now:yyyyMMdd_HHmmss}";
            }
            ExcelHelper.ExportData(obj, name);
        }

        /// <summary>
        /// Toggles: a frozen account is unfrozen, any other status freezes it.
        /// </summary>
        private void DoFrozenCommand(TraSecFund obj) {
            if (obj.Status == TRXTradeUnitStatus.Frozen) {
                HttpChannel.UnFrozenTradeUnit(obj.TRXBalance.TradeUnit);
            } else {
                HttpChannel.FrozenTradeUnit(obj.TRXBalance.TradeUnit);
            }
        }
        /// <summary>
        /// Enabled only when at least one row is checked.
        /// </summary>
        private bool EnableDoOrder(Selectable<OrderInfo> arg) {
            return arg != null && arg.Children.Contains(i => i.IsSelected.GetValueOrDefault());
        }
        private void InitCommand() {
            //下单管理
            ApprovalCommand = new RelayCommand<Selectable<OrderInfo>>(DoApprovalCommand, s => s != null && s.Children.Contains(i => i.IsSelected.GetValueOrDefault() && i.TRXOrderReport.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL));
            // Approve-all buttons are enabled whenever any pending order exists in the grid.
            ApprovalAllCommand = new RelayCommand<Selectable<OrderInfo>>(DoApprovalAllCommand, s => s != null && !s.Children.IsEmpty() && s.Children.Any(i => i.TRXOrderReport.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL));
            ApprovalSureCommand = new RelayCommand<Selectable<OrderInfo>>(DoApprovalSureCommand, s => s != null && s.Children.Contains(i => i.IsSelected.GetValueOrDefault() && i.TRXOrderReport.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL));
            ApprovalAllSureCommand = new RelayCommand<Selectable<OrderInfo>>(DoApprovalAllSureCommand, s => s != null && !s.Children.IsEmpty() && s.Children.Any(i => i.TRXOrderReport.ApprovalStatus == TRXApprovalStatus.PENDING_APPROVAL));
            // Cancel-all commands have no can-execute check; the empty case is handled with a
            // toast.
            CancelAllChildOrderCommand = new RelayCommand<Selectable<OrderInfo>>(DoCancelAllChildOrderCommand);

            CancelAllOrderCommand = new RelayCommand<Selectable<OrderInfo>>(DoCancelAllOrder);
            CancelChildOrderCommand = new RelayCommand<Selectable<OrderInfo>>(DoCancelChildOrderCommand, EnableDoOrder);
            CancelOrderCommand = new RelayCommand<Selectable<OrderInfo>>(DoCancelOrder, EnableDoOrder);

            ExcelExportCommand = new RelayCommand<DataGrid>(DoExcelExportCommand);

            FrozenCommand = new RelayCommand<TraSecFund>(DoFrozenCommand);
        }
        #endregion
    }
}

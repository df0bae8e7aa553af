/*
 * Shows a modal dialog that sets transfer quantities for a batch of collateral positions moving
 * between the normal and credit accounts. The view builds its own position list from
 * DeepCloneJson, stamps each item with the requested action type, and hands the list to
 * TransformViewModel. Changing Scale reaches Cal through ScaleDN, and Cal sets every position's
 * quantity as that percentage of its transferable amount. The view model also listens for
 * collateral order reports until Show disposes it. Show returns the adjusted list on confirmation
 * or null on cancel.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 担保品划入/划出
    /// </summary>
    public partial class TransformView : WindowBase
    {
        public List<Framework.TraSecPosition> TraSecPositions { get; }
        public TransformViewModel VM { get; }

        public TransformView(IEnumerable<Framework.TraSecPosition> traSecPositions, TRXCollateralActionType fromNormalAccountToCredit, int tradeUnit)
        {
            this.InitializeComponent();
            this.TraSecPositions = traSecPositions.ToList().DeepCloneJson();
            this.TraSecPositions.ForEach((i) => { i.ActionType = fromNormalAccountToCredit; });
            this.DataContext = this.VM = new TransformViewModel(this.TraSecPositions, tradeUnit);
            // Action types other than these two leave the window title unchanged.
            switch (fromNormalAccountToCredit)
            {
                case TRXCollateralActionType.FromNormalAccountToCredit:
                    this.Title = "担保品划入";
                    break;
                case TRXCollateralActionType.FromCreditToNormalAccount:
                    this.Title = "担保品划出";
                    break;
            }
        }

        public static IEnumerable<Framework.TraSecPosition> Show(IEnumerable<Framework.TraSecPosition> traSecPositions, TRXCollateralActionType fromNormalAccountToCredit, int tradeUnit)
        {
            TransformView window = new TransformView(traSecPositions, fromNormalAccountToCredit, tradeUnit);
            if (window.ShowDialog() ?? false)
            {
                // Disposing on both branches removes the order-report subscription the view model
                // registered in its constructor.
                window.VM.Dispose();
                return window.TraSecPositions;
            }
            else
            {
                window.VM.Dispose();
                return null;
            }
        }
    }

    public class TransformViewModel : BaseViewModel, IDisposable
    {
        public TransformViewModel(List<Framework.TraSecPosition> traSecPositions, int tradeUnit)
        {
            this.ScaleDN = new DelayNotification<double>((value) => { Cal(); }, false, 300, true);
            this.TargetTradeUnit = tradeUnit;
            this.TraSecPositions = traSecPositions;
            this.CancelCommand = new RelayCommand<Window>(DoCancelCommand);
            this.SureCommand = new RelayCommand<Window>(DoSureCommand);
            Framework.DataCoach.Instance.SubSingleEvent<TRXCollateralOrderReport>(OnOrderReport);
            // This runs last because the setter writes to ScaleDN and the resulting Cal walks
            // TraSecPositions, both assigned above; 100 means the full transferable amount.
            this.Scale = 100;
        }
        public DelayNotification<double> ScaleDN;
        private double scale;



        public RelayCommand<Window> CancelCommand { get; set; }
        public double Scale
        {
            get { return scale; }
            set
            {
                scale = value;
                ScaleDN.Value = value;
            }
        }
        public RelayCommand<Window> SureCommand { get; set; }

        /// <summary>
        /// 目标交易单元
        /// </summary>
        public int TargetTradeUnit { get; set; }
        public List<Framework.TraSecPosition> TraSecPositions { get; }

        public void Dispose()
        {
            Framework.DataCoach.Instance.UnSubSingleEvent<TRXCollateralOrderReport>(OnOrderReport);
        }

        private void Cal()
        {
            foreach (var i in this.TraSecPositions)
            {
                i.Scale = Scale;
                long enableTransform = i.EnableTransform;
                // With TransferByPosition set in the user config, the base is the position's
                // latest quantity instead of EnableTransform.
                if(Framework.DataCoach.Instance.GetUserConfig().TransferByPosition)
                    enableTransform = i.TRXPosition.LatestQty;

                if (Scale < 100)
                {
                    // Below 100 percent the share is truncated toward zero: base 1,001 at Scale 50
                    // gives 500.5, stored as 500.
                    i.Quantity = (long)(enableTransform * (Scale / 100d));
                }
                else
                {
                    // At 100 percent or more, the full base goes through SetQuantity rather than a
                    // scaled assignment.
                    i.SetQuantity(enableTransform);
                }
            }
        }

        private void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoSureCommand(Window obj)
        {
            // Zero-quantity rows do not block the transfer on their own; the user is asked, and
            // answering No keeps the dialog open for editing.
            if (this.TraSecPositions.Contains(i => i.Quantity == 0))
            {
                if (MessageBoxEx.Show("代码" + string.Join(" ", this.TraSecPositions.Where(i => i.Quantity == 0).Select(i => "[" + i.TRXPosition.Symbol + "]").ToList()) + "划转数量为[0],是否忽略继续下单", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.Yes)
                {
                    obj.DialogResult = true;
                    return;
                }
                else
                {
                    return;
                }
            }

            obj.DialogResult = true;
        }

        private void OnOrderReport(TRXCollateralOrderReport arg1, Structs.DataOp? arg2)
        {
            // A collateral order report can change what is transferable, so each position
            // re-announces EnableTransform to its bindings.
            this.TraSecPositions.ForEach((i) => { i.RaisePropertyChanged(nameof(Framework.TraSecPosition.EnableTransform), false); });
        }
    }
}

/*
 * Drives an order form for option strategy combinations, both opening (IsBuy true) and closing
 * (IsBuy false). After CheckOrderInfo passes, OnOrder gathers the bound properties into one
 * TRXOptionStrategyCombinationSplitOrder, sends it through HttpChannel and resets the form. When
 * closing, entering a combination code in PositionComCode looks up the matching combination
 * position in DataCoach and fills both legs and their position types, so the close order reuses
 * those legs. StockCallBack serves paged contract search results for the contract pickers.
 */
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.OptionCore;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 【备兑】备兑交易页面viewModel
    /// <para>
    /// 1.备兑 组合建仓
    /// </para>
    /// <para>
    /// 2.备兑 组合平仓
    /// </para>
    /// </summary>
    public class CombinedOptionOrderViewModel : OptionTradeBase
    {
        /// <summary>
        /// Invoked only after an order is sent and the form reset; it is not invoked when
        /// validation fails or sending throws.
        /// </summary>
        public Action OnOrderAfter;

        private int entrustQty;

        #region 备兑套利 绑定字段
        TRXOptionPositionType holdType1 = TRXOptionPositionType.CoveredPosition;
        TRXOptionPositionType holdType2 = TRXOptionPositionType.CoveredPosition;
        bool isBuy = true;
        /// <summary>
        /// Both source lists are built once, at construction, from their converters and exposed as
        /// bound properties.
        /// </summary>
        List<TRXOptionStrategyType> optCombCodeSource = new TRXOptionStrategyTypeConverter().GetList();
        List<TRXOptionPositionType> optHoldTypeSource = new TRXOptionPositionTypeConverter().GetList();
        EX_Option option1;

        EX_Option option2;
        string positionComCode;
        /// <summary>
        /// Default strategy type until the user picks another; Clear does not reset it, so the last
        /// choice carries over to the next order.
        /// </summary>
        TRXOptionStrategyType selectedCombCode = TRXOptionStrategyType.BullCallSpread;

        public CombinedOptionOrderViewModel()
        {
            OrderCommand = new DelegateCommand<object>(OnOrder);
            StockCallBack = new CallBackCommand(DoStockCallBack);
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public int EntrustQty
        {
            get { return entrustQty; }
            set { Set(() => EntrustQty, ref entrustQty, value); }
        }

        /// <summary>
        /// 持仓类型1
        /// </summary>
        public TRXOptionPositionType HoldType1
        {
            get { return holdType1; }
            set { Set(() => HoldType1, ref holdType1, value); }
        }

        /// <summary>
        ///  持仓类型2
        /// </summary>
        public TRXOptionPositionType HoldType2
        {
            get { return holdType2; }
            set { Set(() => HoldType2, ref holdType2, value); }
        }

        /// <summary>
        /// 建仓=true | 平仓=false
        /// </summary>
        public bool IsBuy
        {
            get { return isBuy; }
            set { Set(() => IsBuy, ref isBuy, value); }
        }

        /// <summary>
        /// 备兑策略类型
        /// </summary>
        public List<TRXOptionStrategyType> OptCombCodeSource
        {
            get { return optCombCodeSource; }
            set { Set(() => OptCombCodeSource, ref optCombCodeSource, value); }
        }

        /// <summary>
        /// 持仓类型
        /// </summary>
        public List<TRXOptionPositionType> OptHoldTypeSource
        {
            get { return optHoldTypeSource; }
            set { Set(() => OptHoldTypeSource, ref optHoldTypeSource, value); }
        }

        /// <summary>
        /// 备兑交易 合约1
        /// </summary>
        public EX_Option Option1
        {
            get { return option1; }
            set { Set(() => Option1, ref option1, value); }
        }

        /// <summary>
        /// 备兑交易 合约2
        /// </summary>
        public EX_Option Option2
        {
            get { return option2; }
            set { Set(() => Option2, ref option2, value); }
        }

        /// <summary>
        /// 发送委托的命令
        /// </summary>
        public ICommand OrderCommand { get; private set; }
        /// <summary>
        /// 组合编码（用户自己输入）
        /// </summary>
        public string PositionComCode
        {
            get { return positionComCode; }
            set
            {
                // Set runs before the lookup so OnPositionComCodeChanged sees the new code; any
                // assignment triggers a lookup, including the reset to empty in OnOrder.
                Set(() => PositionComCode, ref positionComCode, value);
                OnPositionComCodeChanged();
            }
        }

        /// <summary>
        /// 选择的 备兑策略类型
        /// </summary>
        public TRXOptionStrategyType SelectedCombCode
        {
            get { return selectedCombCode; }
            set
            {
                Set(() => SelectedCombCode, ref selectedCombCode, value);
            }
        }

        /// <summary>
        /// 合约回调回调
        /// </summary>
        public CallBackCommand StockCallBack { get; set; }

        /// <summary>
        /// Builds at most one message, and a later failing check overwrites an earlier one. For
        /// example, with no product while opening without Option1, the toast asks for contract 1.
        /// Returns true only when no message was set.
        /// </summary>
        public bool CheckOrderInfo()
        {
            string tips = null;
            if (Product == null)
            {
                tips = "请选择产品";
            }
            else if (this.EntrustQty == 0)
            {
                tips = "请填写数量";
            }

            // Closing a strategy needs only the combination code.
            if (this.IsBuy)
            {
                if (Option1 == null)
                {
                    tips = "请选择合约1代码";
                }
                else if (Option2 == null)
                {
                    tips = "请选择合约2代码";
                }
            }
            else if (string.IsNullOrWhiteSpace(PositionComCode))
            {
                tips = "请输入组合编码";
            }

            if (!string.IsNullOrWhiteSpace(tips))
            {
                Toast.Show(tips);
                return false;
            }

            return true;
        }

        #endregion 备兑交易 绑定字段

        /// <summary>
        /// Resets only the two legs and their position types; quantity, strategy type and
        /// combination code keep their values.
        /// </summary>
        void Clear()
        {
            Option1 = null;
            Option2 = null;
            HoldType1 = TRXOptionPositionType.CoveredPosition;
            HoldType2 = TRXOptionPositionType.CoveredPosition;
        }

        #region Callback

        /// <summary>
        /// pageNum is zero based: pageNum 2 with pageSize 20 skips 40 matches and returns up to 20.
        /// A contract matches when the filter text occurs in its SecurityID, ContractID or
        /// ContractSymbol, and matches are ordered by MdSymbol before paging.
        /// </summary>
        IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            return DataCoach.Instance.GetDataList<EX_Option>()
                .OrderBy(i => i.MdSymbol)
                .Where(x => (x.SecurityID.Contains(filter) || x.ContractID.Contains(filter) || x.ContractSymbol.Contains(filter)))
                .Skip(pageNum * pageSize)
                .Take(pageSize)
                .ToList();
        }

        #endregion Callback

        #region 备兑交易 命令
        void OnOrder(object o)
        {
            try
            {
                if (!CheckOrderInfo())
                {
                    return;
                }

                // Leg data comes from Option1 and Option2 in both directions; when closing, they
                // were filled by OnPositionComCodeChanged from the matched position. Market is
                // taken from leg 1 only.
                var order = new TRXOptionStrategyCombinationSplitOrder
                {
                    TradeUnit = Product.Account.AccountID,
                    ClientOrderID = HttpChannel.CreateKey(),
                    Side = IsBuy ? TRXSide.BUY : TRXSide.SELL,
                    Quantity = this.EntrustQty,
                    Leg1Symbol = this.Option1.SecurityID,
                    Leg1PositionType = this.HoldType1,
                    Leg2Symbol = this.Option2?.SecurityID ?? string.Empty,
                    Leg2PositionType = this.HoldType2,
                    Market = this.Option1.Destination,
                    StrategyType = this.SelectedCombCode,
                };

                // Opening sends an empty combination id; closing sends the user's code to name the
                // combination the order acts on.
                if (IsBuy)
                {
                    order.StrategyCombId = string.Empty;
                }
                else
                {
                    order.StrategyCombId = PositionComCode;
                }

                HttpChannel.PlaceOptionStrategyCombinationSplitOrder(order);
                // Quantity is reset after every successful send, whether opening or closing.
                EntrustQty = 0;
                if (IsBuy)
                {//买入，清空信息
                    Clear();
                }
                else
                {
                    // Assigning empty triggers OnPositionComCodeChanged. Unless a stored position
                    // has an empty id, it finds no match and calls Clear, so the legs are reset as
                    // well.
                    PositionComCode = string.Empty;
                }

                OnOrderAfter?.Invoke();
            }
            catch (Exception ex)
            {
                // Any exception from building or sending the order is logged in full and its
                // message shown; when sending throws, the reset steps above are skipped.
                AppLog.TradeLogger.Error(ex.ToString());
                Toast.Show(ex.Message);
            }
        }


        #endregion

        #region 备兑交易 回调
        void OnPositionComCodeChanged()
        {
            // When opening, the code is ignored and the legs the user entered are kept.
            if (IsBuy)
            {//买入时，组合码无效，直接返回
                return;
            }

            var positions = DataCoach.Instance.GetData<OptionCombinationPositionEx>();
            // With no stored positions or no matching id, the legs are cleared so legs from an
            // earlier code are not sent with the new one.
            if (positions.IsNullOrEmpty())
            {
                Clear();
                return;
            }

            var position = positions.FirstOrDefault(x => x.Content.CombStrategyId == this.PositionComCode);
            if (position == null)
            {//未找到相同的组合吗
                Clear();
                return;
            }

            // Both legs and their position types come from the matched position, overwriting
            // whatever the user had selected.
            Option1 = DataCoach.Instance.GetOption(position.Content.Leg1Symbol, com.galretra.api.impl.Utils.Convert(position.Content.Destination));
            Option2 = DataCoach.Instance.GetOption(position.Content.Leg2Symbol, com.galretra.api.impl.Utils.Convert(position.Content.Destination));
            HoldType1 = com.galretra.api.impl.Utils.Convert(position.Content.Leg1PositionType);
            HoldType2 = com.galretra.api.impl.Utils.Convert(position.Content.Leg2PositionType);
        }
        #endregion
    }
}

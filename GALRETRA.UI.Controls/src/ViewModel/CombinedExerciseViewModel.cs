/*
 * Backs a form for placing a combined exercise of two option legs for a chosen product. The user
 * picks two contracts, found through the paged search in StockCallBack, and a quantity;
 * OrderCommand validates these fields, sends one combination exercise order through HttpChannel,
 * resets the quantity and then invokes OnOrderAfter. Validation failures and send errors are shown
 * to the user as toasts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using com.galretra.api;
using com.galretra.api.impl;

using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;

using Prism.Commands;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 组合行权VM
    /// </summary>
    public class CombinedExerciseViewModel : OptionTradeBase
    {
        /// <summary>
        /// 配置组合行权
        /// </summary>
        public CombinedExerciseViewModel()
        {
            OrderCommand = new DelegateCommand<object>(OnOrder);
            StockCallBack = new CallBackCommand(DoStockCallBack);
        }

        private int entrustQty = 0;
        private bool isBuy = true;
        private EX_Option option1;
        private EX_Option option2;
        /// <summary>
        /// 数量
        /// </summary>
        public int EntrustQty
        {
            get { return entrustQty; }
            set { Set(() => EntrustQty, ref entrustQty, value); }
        }

        /// <summary>
        /// 买卖
        /// </summary>
        public bool IsBuy
        {
            get { return isBuy; }
            set { Set(() => IsBuy, ref isBuy, value); }
        }

        public EX_Option Option1
        {
            get
            {
                return option1;
            }
            set
            {
                Set(() => Option1, ref option1, value);
            }
        }
        public EX_Option Option2
        {
            get
            {
                return option2;
            }
            set
            {
                Set(() => Option2, ref option2, value);
            }
        }
        /// <summary>
        /// 委托命令
        /// </summary>
        public ICommand OrderCommand { get; private set; }
        /// <summary>
        /// 股票事件
        /// </summary>
        public CallBackCommand StockCallBack { get; set; }

        /// <summary>
        /// 检查下单信息
        /// </summary>
        /// <returns></returns>
        public bool CheckOrderInfo()
        {
            // Fields are checked in order and only the first missing one is reported.
            string msg = null;
            if (Product == null)
            {
                msg = "请选择产品";
            }
            else if (Option1 == null)
            {
                msg = "请选择第一腿合约代码";
            }
            else if (Option2 == null)
            {
                msg = "请选择第二腿合约代码";
            }
            else if (EntrustQty == 0)
            {
                msg = "请填写数量";
            }
            if (!string.IsNullOrWhiteSpace(msg))
            {
                Toast.Show(msg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 检索合约列表
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // Matches the filter case-insensitively against MdSymbol or ContractID, sorts by
            // MdSymbol and returns one zero-based page; pageNum 2 with pageSize 20 skips 40
            // contracts and returns the next 20.
            return DataCoach.Instance.GetDataList<EX_Option>()
                .Where(i => i.MdSymbol.ToUpper().Contains(filter.ToUpper()) || i.ContractID.ToUpper().Contains(filter.ToUpper()))
                .OrderBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList().Take(pageSize).ToList();
        }

        /// <summary>
        /// Optional callback run only after an order has been sent without an exception.
        /// </summary>
        public Action OnOrderAfter;
        private void OnOrder(object o)
        {
            try
            {
                if (!CheckOrderInfo())
                    return;

                HttpChannel.PlaceOptionCombinationExerciseOrder(new TRXOptionCombinationExerciseOrder()
                {
                    Side = TRXSide.CombinationExercise,
                    Leg1Symbol = Option1.SecurityID,
                    Leg2Symbol = Option2.SecurityID,
                    Quantity = EntrustQty,
                    TradeUnit = Product.Account.AccountID,
                    ClientOrderID = HttpChannel.CreateKey(),
                    Market = Option1.Destination
                });

                // Clearing the quantity means a second click fails validation until a new quantity
                // is entered.
                EntrustQty = 0;

                OnOrderAfter?.Invoke();

            }
            catch (Exception ex)
            {
                // On failure the quantity is kept so the user can retry, and the exception message
                // is shown.
                AppLog.TradeLogger.Error(ex.ToString());
                Toast.Show(ex.Message);
            }
        }
    }
}

/*
 * Lets the user pick an option contract and submit an exercise request for a quantity. The search
 * box pages through cached EX_Option records via DoStockCallBack. OnOrder runs CheckOrderInfo,
 * asks for a Yes/No confirmation, and then sends a single order with side Exercise, price type
 * LIMIT and price 0. After a send that throws nothing, it clears the quantity, contract and search
 * text and raises OnOrderAfter. Any exception along this path is logged to the trade log and shown
 * as a toast.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 行权委托
    /// </summary>
    public class ExerciseOrderViewModel : OptionTradeBase
    {
        #region 事件

        /// <summary>
        /// 委托后执行
        /// </summary>
        public Action OnOrderAfter;

        #endregion 事件

        #region Private 字段

        /// <summary>
        /// 委托数量
        /// </summary>
        private int entrustQty;

        /// <summary>
        /// 是否买入
        /// </summary>
        private bool isBuy = true;

        /// <summary>
        /// 显示期权
        /// </summary>
        private EX_Option option;

        /// <summary>
        /// 支持模糊匹配的期权代码
        /// </summary>
        private string symbol;

        #endregion Private 字段

        #region Public 构造函数

        public ExerciseOrderViewModel()
        {
            // The search control calls back into DoStockCallBack with its filter text and page, so
            // results come from the local DataCoach cache.
            StockCallBack = new CallBackCommand(DoStockCallBack);

            OrderCommand = new DelegateCommand<object>(OnOrder);
        }

        #endregion Public 构造函数

        #region Public 属性

        /// <summary>
        /// 委托数量
        /// </summary>
        public int EntrustQty { get { return entrustQty; } set { Set(() => EntrustQty, ref entrustQty, value); } }

        /// <summary>
        /// 是否买入
        /// </summary>
        public bool IsBuy { get { return isBuy; } set { Set(() => IsBuy, ref isBuy, value); } }

        /// <summary>
        /// 委托的期权
        /// </summary>
        public EX_Option Option { get { return option; } set { Set(() => Option, ref option, value); } }

        /// <summary>
        /// 行权委托命令
        /// </summary>
        public System.Windows.Input.ICommand OrderCommand { get; private set; }

        /// <summary>
        /// 查询选中股票
        /// </summary>
        public CallBackCommand StockCallBack { get; set; }

        /// <summary>
        /// 支持模糊匹配的期权代码
        /// </summary>
        public string Symbol { get { return symbol; } set { Set(() => Symbol, ref symbol, value); } }

        #endregion Public 属性

        #region Public 方法

        /// <summary>
        /// 检查委托信息
        /// </summary>
        /// <returns></returns>
        public bool CheckOrderInfo()
        {
            // Checks run in a fixed order and only the first failure is reported: with a product
            // chosen but no contract, the contract prompt is shown and the quantity is not looked
            // at.
            var message = string.Empty;
            if (Product == null)
                message = string.Format("请选择产品");

            else if (Option == null)
                message = "请选择证券";

            else if (EntrustQty == 0)
                message = "请输入委托数量";

            // An empty message means every check passed.
            if (!string.IsNullOrEmpty(message))
            {
                Toast.Show(message);
                return false;
            }

            return true;
        }

        #endregion Public 方法

        #region Private 方法

        /// <summary>
        /// 获取期权列表
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        private IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // Matches the filter case-insensitively against MdSymbol or ContractID, sorts by
            // MdSymbol, and treats pageNum as zero-based: pageNum 2 with pageSize 20 skips 40
            // records and returns records 41 to 60.
            return DataCoach.Instance.GetDataList<EX_Option>()
                .Where(i => i.MdSymbol.ToUpper().Contains(filter.ToUpper()) || i.ContractID.ToUpper().Contains(filter.ToUpper()))
                .OrderBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList().ToList();
        }

        /// <summary>
        /// 行权委托
        /// </summary>
        private void OnOrder(object o)
        {
            try
            {
                if (CheckOrderInfo())
                {
                    // {1:N0} prints the quantity with group separators and no decimals, so 12000
                    // appears as 12,000 under a culture that groups by thousands.
                    var result = MessageBoxEx.Show(string.Format("是否确认下单?\r\n代码:[{0}] 委托数量:[{1:N0}]", Option.MdSymbol, EntrustQty), MessageBoxButton.YesNo, MessageBoxImage.Asterisk);
                    if (result == MessageBoxResult.Yes)
                    {
                        // Each submission gets a new client key from CreateKey, and the trade unit
                        // comes from the selected product's account.
                        HttpChannel.NormalOptionOrder(new com.galretra.api.TRXSingleOrderEx()
                        {
                            ClientOrderID = HttpChannel.CreateKey(),
                            TradeUnit = Product.Account.AccountID,
                            Symbol = Option.SecurityID,
                            PriceType = com.galretra.api.TRXPriceType.LIMIT,
                            Price = 0,
                            Market = Option.Destination,
                            Side = com.galretra.api.TRXSide.Exercise,
                            Quantity = EntrustQty,
                        });
                        // The form is reset only after the send call returns without throwing, so
                        // a failed send leaves the entered values in place for a retry.
                        EntrustQty = 0;
                        Option = null;
                        // Symbol is the search box text, so clearing it together with Option
                        // leaves no stale contract shown.
                        Symbol = string.Empty;
                        OnOrderAfter?.Invoke();
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from validation, the dialog and the send call alike.
                AppLog.TradeLogger.Error(ex.ToString());
                Toast.Show(ex.Message);
            }
        }

        #endregion Private 方法
    }
}

/*
 * Base class for option view models that holds the selected Product and TraSecFund. Each setter
 * stores the value and then calls a virtual hook, OnProductChanged or TraSecFundChanged, which
 * subclasses override. SetTraSecFund keeps the two in step: it stores the fund first, then sets
 * Product from the fund's TRXBalance.TradeUnit, or to null when the fund is null, so both hooks
 * fire in that order.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 场外期权交易 各种op的基础类
    /// </summary>
    public abstract class OptionTradeBase : BaseViewModel
    {
        #region Private 字段

        /// <summary>
        /// 已选产品
        /// </summary>
        private ProductListItem product;

        /// <summary>
        /// 交易单元资金
        /// </summary>
        private TraSecFund traSecFund;

        #endregion Private 字段

        #region Public 属性

        /// <summary>
        /// 已选产品
        /// </summary>
        public ProductListItem Product
        {
            get { return product; }
            set
            {
                Set(() => Product, ref product, value);
                // The hook runs after each assignment through the setter, including null.
                OnProductChanged();
            }
        }

        /// <summary>
        /// 交易单元资金
        /// </summary>
        public TraSecFund TraSecFund
        {
            get { return traSecFund; }
            set
            {
                Set(() => TraSecFund, ref traSecFund, value);
                TraSecFundChanged();
            }
        }

        #endregion Public 属性

        #region Public 方法

        public virtual void OnProductChanged()
        {
        }

        public void SetProduct(ProductListItem productListItem)
        {
            // Routes through the setter so the change hook fires.
            Product = productListItem;
        }

        /// <summary>
        /// 设置当前资金账户
        /// </summary>
        /// <param name="traSec"></param>
        public void SetTraSecFund(TraSecFund traSec)
        {
            TraSecFund = traSec;
            // A null fund also clears the product, so the view never shows a product without a
            // fund.
            if (TraSecFund != null)
            {
                // The product is resolved from the trade unit on the fund's balance record.
                Product = TradeProxy.Instance.GetProductListItemByAccountID(TraSecFund.TRXBalance.TradeUnit);
            }
            else
                Product = null;
        }

        public virtual void TraSecFundChanged()
        {
        }

        #endregion Public 方法
    }
}

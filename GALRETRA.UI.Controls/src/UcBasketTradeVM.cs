using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 篮子交易：篮子模板及所在页签
    /// </summary>
    public class UcBasketTradeVM : BaseViewModel, ITabIndex
    {
        private int tabSelectedIndex;

        public UcBasketTradeVM()
        {
            BasketTemplateVM = new BasketTemplateVM(this);
        }

        /// <summary>
        /// 篮子模板
        /// </summary>
        public BasketTemplateVM BasketTemplateVM { get; }

        /// <summary>
        /// The baskets' orders and trades; the basket just sent is selected when its first report
        /// arrives (UserNewBasketID).
        /// </summary>
        public ImplementationVM ImplementationVM { get; } = new ImplementationVM();

        /// <summary>
        /// 当前页签
        /// </summary>
        public int TabSelectedIndex
        {
            get => tabSelectedIndex;
            set => Set(() => TabSelectedIndex, ref tabSelectedIndex, value);
        }

        /// <summary>
        /// The template's market subscriptions follow the page being shown.
        /// </summary>
        public override void ViewIn()
        {
            base.ViewIn();
            BasketTemplateVM.ViewIn();
        }

        public override void ViewOut()
        {
            base.ViewOut();
            BasketTemplateVM.ViewOut();
        }
    }
}

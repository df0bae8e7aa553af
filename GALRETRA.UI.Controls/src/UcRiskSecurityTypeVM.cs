/*
 * Groups the three classification view models, one each for securities, options and futures,
 * behind a single parent that the risk security-type view binds to. All three children are created
 * in the constructor, and each manages its own selections and lists. TabSelectedIndex only records
 * which tab is shown and does not reach into the children.
 */
using Prism.Commands;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 证券类型限制 视图
    /// </summary>
    public class UcRiskSecurityTypeVM : BaseViewModel
    {
        /// <summary>
        /// The children are built here, so each is ready, with its own data loading and
        /// subscriptions, as soon as the parent exists.
        /// </summary>
        public UcRiskSecurityTypeVM()
        {
            SecurityStandardClassify = new SecurityStandardClassify();
            OptionStandardClassify = new OptionStandardClassify();
            FutureStandardClassify = new FutureStandardClassify();
        }

        private FutureStandardClassify futureStandardClassify;
        public FutureStandardClassify FutureStandardClassify
        {
            set { Set(() => FutureStandardClassify, ref futureStandardClassify, value); }
            get { return futureStandardClassify; }
        }


        private SecurityStandardClassify securityStandardClassify;
        public SecurityStandardClassify SecurityStandardClassify
        {
            set { Set(() => SecurityStandardClassify, ref securityStandardClassify, value); }
            get { return securityStandardClassify; }
        }

        private OptionStandardClassify optionStandardClassify;
        public OptionStandardClassify OptionStandardClassify
        {
            set { Set(() => OptionStandardClassify, ref optionStandardClassify, value); }
            get { return optionStandardClassify; }
        }

        /// <summary>
        /// Stored and announced only; switching tabs leaves every child's selections as they were.
        /// </summary>
        private int tabSelectedIndex;
        public int TabSelectedIndex
        {
            set { Set(() => TabSelectedIndex, ref tabSelectedIndex, value); }
            get { return tabSelectedIndex; }
        }
    }
}

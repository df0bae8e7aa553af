/*
 * Lists the futures that are trading, narrowed by a symbol search. Setting SearchSymbol stores the
 * filter and hands the text to delaySearch, whose callback ignores the value and reruns
 * DoFilterCommand.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public partial class UcFuture : UserControl
    {
        public UcFuture()
        {
            InitializeComponent();
            DataContext = new UcFutureVM();
        }
    }

    public class UcFutureVM : BaseDataViewModel<EX_FutureCommon>
    {
        private string searchSymbol;
        private DelayNotification<string> delaySearch;

        public UcFutureVM()
        {
            delaySearch = new DelayNotification<string>(value =>
            {
                this.DoFilterCommand();
            });
        }
        /// <summary>
        /// An empty search keeps every trading future; otherwise the symbol must contain the text,
        /// compared case-sensitively, so "IF" does not match "if".
        /// </summary>
        public override Func<EX_FutureCommon, bool> Predicate => x => x.IsTrading && (SearchSymbol.IsEmpty() || x.Symbol.Contains(

            SearchSymbol));

        public string SearchSymbol { get { return searchSymbol; } set { Set(() => SearchSymbol, ref searchSymbol, value); Filter = value;delaySearch.Value =value; } }

        public override void DoAdd(EX_FutureCommon item)
        {
        }

        public override void DoDelete(EX_FutureCommon item)
        {
        }

        public override void DoUpdate(EX_FutureCommon item)
        {
        }

        public override void InitProperty()
        {
        }

        public override void Refrush()
        {
            base.Refrush();
            // After the base refresh, futures are requested again through HttpChannel.GetFuture.
            HttpChannel.GetFuture("DataCoach", true);
        }
    }
}

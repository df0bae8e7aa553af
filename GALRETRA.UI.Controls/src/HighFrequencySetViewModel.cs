    /*
     * Holds the form state for the strategy settings dialog and validates it. The constructor
     * fills the supplier and trading-unit choices and preselects the first of each. It also
     * defaults the date range to today through one year later. Callers such as the update path
     * overwrite these fields after construction and before the dialog is shown. Sure checks the
     * fields in a fixed order and reports only the first failure it meets.
     */
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Controls.T0;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    namespace GALRETRA.UI.Controls
    {
        public class HighFrequencySetViewModel : BaseViewModel
        {
            private DateTime? beginDate;
            public DateTime? BeginDate
            {
                get { return beginDate; }
                set { Set(() => BeginDate, ref beginDate, value); }
            }

            private DateTime? endDate;
            public DateTime? EndDate
            {
                get { return endDate; }
                set { Set(() => EndDate, ref endDate, value); }
            }

            private string strategyName;
            public string StrategyName
            {
                get { return strategyName; }
                set { Set(() => StrategyName, ref strategyName, value); }
            }

            private List<StrategySupplierEx> strategySuppliers;
            public List<StrategySupplierEx> StrategySuppliers
            {
                get { return strategySuppliers; }
                set { Set(() => StrategySuppliers, ref strategySuppliers, value); }
            }

            private StrategySupplierEx strategySupplier;
            public StrategySupplierEx StrategySupplier
            {
                get { return strategySupplier; }
                set { Set(() => StrategySupplier, ref strategySupplier, value); }
            }

            private List<Structs.TraSecFund> accounts;
            public List<Structs.TraSecFund> Accounts
            {
                get { return accounts; }
                set { Set(() => Accounts, ref accounts, value); }
            }

            private Structs.TraSecFund account;
            public Structs.TraSecFund Account
            {
                get { return account; }
                set { Set(() => Account, ref account, value); }
            }

            public HighFrequencySetViewModel()
            {
                // ToList builds a new list for the dialog, so replacing or changing this property
                // does not alter HighFrequencyQuantList itself.
                StrategySuppliers = StrategySupplierEx.HighFrequencyQuantList.ToList();

                if (StrategySuppliers != null)
                {
                    // FirstOrDefault leaves StrategySupplier null when the list is empty.
                    StrategySupplier = StrategySuppliers.FirstOrDefault();
                }

                // The null check below covers GetTraSecFunds returning no list. An empty list
                // leaves Account null, which Sure then rejects.
                Accounts = TradeProxy.Instance.GetTraSecFunds();

                if (Accounts != null)
                {
                    Account = Accounts.FirstOrDefault();
                }

                // The .Date call drops the time of day, so both bounds start at midnight.
                BeginDate = DateTime.Now.Date;
                EndDate = DateTime.Now.Date.AddYears(1);
            }

            /// <summary>
            /// Returns true only when the name has non-whitespace text, both dates are set, the end
            /// is not before the begin, and an account is chosen. Because of the else-if chain,
            /// only the first failing check sets the message.
            /// </summary>
            public bool Sure()
            {
                string text = string.Empty;

                if (string.IsNullOrWhiteSpace(StrategyName))
                {
                    text = "请输入策略名称";
                }
                else if (BeginDate == null)
                {
                    text = "请输入开始日期";
                }
                else if (EndDate == null)
                {
                    text = "请输入结束日期";
                }
                else if (EndDate < BeginDate)
                {
                    text = "结束日期小于开始日期";
                }
                else if (Account == null)
                {
                    text = "请选择交易单元";
                }

                // Any message means failure. It is shown as a toast, and false keeps the caller's
                // dialog open.
                if (!string.IsNullOrWhiteSpace(text))
                {
                    Toast.Show(text);
                    return false;
                }

                return true;
            }
        }
    }

/*
 * Holds the state behind a security classification picker: the lists of categories on offer and,
 * in ExStockCollection, the stocks that match whichever category was picked last. Choosing an
 * exchange security type, a bond rating, a money fund entry or a main rating each replaces
 * ExStockCollection with a filtered view of AllExStocks, built on the UI dispatcher. The list of
 * exchange security types arrives through a DataCoach event, while the rating and fund lists come
 * from RiskHelper. Changing SelectedIndex clears the type, fund and bond rating selections.
 */
using Prism.Commands;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Linq;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 证券视图
    /// </summary>
    public class SecurityStandardClassify : BaseViewModel
    {
        public SecurityStandardClassify()
        {
            // Every filter below reads this list, which is fetched once here and not reloaded by
            // this class.
            AllExStocks = DataCoach.Instance.GetDataList<EX_Stock>();

            // Security types are pushed in later through this subscription, so
            // ExSecurityTypeCollection starts empty until the event fires.
            DataCoach.Instance.SubEvent<EX_SecurityType>(OnExSecurityTypeList);

            MoneyFunds = RiskHelper.CreateMonetaryFundList();
            BondRatings = RiskHelper.CreateBondRatingList();

            MainRatings = RiskHelper.CreateMainRatingList();
            SecurityTypeSelectedCommand = new DelegateCommand<object>(OnSecurityTypeSelected);
        }

        private CommonSecurityType bondRating;
        public CommonSecurityType BondRating
        {
            set
            {
                // The filter runs after Set, so the handler sees the new value; setting null
                // empties the stock list and the queued step adds nothing.
                Set(() => BondRating, ref bondRating, value);
                OnBondRating();
            }
            get { return bondRating; }
        }

        private List<CommonSecurityType> bondRatings;
        public List<CommonSecurityType> BondRatings
        {
            set { Set(() => BondRatings, ref bondRatings, value); }
            get { return bondRatings; }
        }

        private List<CommonSecurityType> mainRatings;
        public List<CommonSecurityType> MainRatings
        {
            set { Set(() => MainRatings, ref mainRatings, value); }
            get { return mainRatings; }
        }

        private CommonSecurityType mainRating;
        public CommonSecurityType MainRating
        {
            set
            {
                Set(() => MainRating, ref mainRating, value);
                OnMainRatingChanged();
            }
            get { return mainRating; }
        }


        private DispatcherObservableCollection<EX_SecurityType> exSecurityTypeCollection = new DispatcherObservableCollection<EX_SecurityType>();
        /// <summary>
        /// 交易所证券类型
        /// </summary>
        public DispatcherObservableCollection<EX_SecurityType> ExSecurityTypeCollection
        {
            set { Set(() => ExSecurityTypeCollection, ref exSecurityTypeCollection, value); }
            get { return exSecurityTypeCollection; }
        }

        private DispatcherObservableCollection<EX_Stock> exStockCollection = new DispatcherObservableCollection<EX_Stock>();
        /// <summary>
        /// 交易所
        /// </summary>
        public DispatcherObservableCollection<EX_Stock> ExStockCollection
        {
            set { Set(() => ExStockCollection, ref exStockCollection, value); }
            get { return exStockCollection; }
        }

        /// <summary>
        /// Shared source for every stock filter in this class.
        /// </summary>
        public List<EX_Stock> AllExStocks { get; set; } = new List<EX_Stock>();

        private CommonSecurityType moneyFund;
        /// <summary>
        /// 货币基金
        /// </summary>
        public CommonSecurityType MoneyFund
        {
            set
            {
                Set(() => MoneyFund, ref moneyFund, value);
                OnMoneyFundChanged();
            }
            get { return moneyFund; }
        }

        private List<CommonSecurityType> moneyFunds;
        /// <summary>
        /// 货币基金
        /// </summary>
        public List<CommonSecurityType> MoneyFunds
        {
            set { Set(() => MoneyFunds, ref moneyFunds, value); }
            get { return moneyFunds; }
        }

        public System.Windows.Input.ICommand SecurityTypeSelectedCommand { get; private set; }

        private EX_SecurityType selectedExSecurityType;
        public EX_SecurityType SelectedExSecurityType
        {
            set
            {
                Set(() => SelectedExSecurityType, ref selectedExSecurityType, value);

                // A null value, as set from SelectedIndex, leaves the current stock list alone;
                // only a real selection rebuilds it.
                if (value != null)
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        ExStockCollection.Clear();

                        // The ST type is matched by each stock's IsST flag across all security
                        // types, not by type code.
                        if (value.SecurityTypeCode == StockType.ST)
                        {
                            ExStockCollection = AllExStocks.Where(i => i.IsST).OrderBy(i => i.Symbol).ToDispatcherObservableCollection();
                        }
                        else
                        {
                            // A new collection instance is assigned rather than filled in place,
                            // so bindings to ExStockCollection pick up the change through property
                            // notification.
                            ExStockCollection = AllExStocks.Where(i => i.SecurityTypeCode == value.SecurityTypeCode).OrderBy(i => i.Symbol).ToDispatcherObservableCollection();
                        }
                    });
                }
            }
            get { return selectedExSecurityType; }
        }

        private EX_Stock selectedExStock;
        public EX_Stock SelectedExStock
        {
            set
            {
                Set(() => SelectedExStock, ref selectedExStock, value);
            }
            get { return selectedExStock; }
        }

        private int selectedIndex = 0;
        public int SelectedIndex
        {
            set
            {
                Set(() => SelectedIndex, ref selectedIndex, value);
                // Each of these resets runs its own setter, so MoneyFund and BondRating set to
                // null each clear ExStockCollection again.
                SelectedExSecurityType = null;
                MoneyFund = null;
                BondRating = null;
            }
            get { return selectedIndex; }
        }

        /// <summary>
        /// Clears at once, then queues the rebuild; the queued step reads BondRating when it runs,
        /// so rapid changes end with the latest rating's stocks sorted by Symbol.
        /// </summary>
        private void OnBondRating()
        {
            ExStockCollection.Clear();
            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
            {
                if (BondRating != null)
                {
                    ExStockCollection = AllExStocks.Where(x => x.BondCrdesc == BondRating.Code).OrderBy(x => x.Symbol).ToDispatcherObservableCollection();
                }
            }));
        }

        /// <summary>
        /// Refills the existing collection in place, ordered by SortCode, so the bound instance
        /// stays the same across updates.
        /// </summary>
        private void OnExSecurityTypeList(List<EX_SecurityType> obj)
        {
            ExSecurityTypeCollection.Clear();
            ExSecurityTypeCollection.AddRange(obj.OrderBy(i => i.SortCode));
        }

        /// <summary>
        /// Any non-null entry gives the same result, every stock with IsMonetaryFund, in the order
        /// AllExStocks holds them.
        /// </summary>
        private void OnMoneyFundChanged()
        {
            ExStockCollection.Clear();
            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
            {
                if (MoneyFund != null)
                {
                    ExStockCollection = AllExStocks.Where(x => x.IsMonetaryFund).ToDispatcherObservableCollection();
                }
            }));
        }

        /// <summary>
        /// Matches through the extended stock data: ratings live on EX_Stock_Extend, keyed by
        /// MdSymbol, and are joined back to AllExStocks.
        /// </summary>
        private void OnMainRatingChanged()
        {
            ExStockCollection.Clear();
            DispatcherHelper.UIDispatcher.BeginInvoke(new Action(() =>
            {
                if (MainRating != null)
                {
                    // A HashSet makes each membership check in the next filter constant time; for
                    // example, if two extended rows with this rating name symbols A and B, only
                    // stocks whose MdSymbol is A or B are kept, in source order.
                    HashSet<string> symbols = new HashSet<string>(DataCoach.Instance.GetData<EX_Stock_Extend>().Where(i => i.UlCompcrDesc == MainRating.Code).Select(i => i.MdSymbol).Distinct());
                    ExStockCollection = AllExStocks.Where(x => symbols.Contains(x.MdSymbol)).ToDispatcherObservableCollection();
                }
            }));
        }

        private void OnSecurityTypeSelected(object o)
        {
        }
    }
}

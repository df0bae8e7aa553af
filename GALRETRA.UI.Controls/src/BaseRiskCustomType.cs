/*
 * Drives a view for maintaining stock classification types and the stock sets filed under them,
 * for one risk scope chosen by a derived class. Data pushed by DataCoach replaces the full caches
 * AllExSecurityCustomType and AllExSecurityCustomSets. The selection chain then narrows them:
 * choosing a customer rebuilds the type list and selects its first type, and choosing a type
 * rebuilds the set list. Commands send add, update, delete and refresh requests through
 * HttpChannel and do not edit the caches themselves, so the lists change when the server's data
 * comes back through the subscriptions. Derived classes supply the scope, the stock-set
 * operations, the stock lookup and the handling of set data.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using MarketDataLib;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// T is the kind of target record listed in ExTargetList and held in Target; derived classes
    /// choose it along with the risk scope.
    /// </summary>
    public abstract class BaseRiskCustomType<T> : BaseViewModel
    {
        #region 字段
        private CsrCustomer csrCustomer;
        private bool enableAddCustomSets;
        private string searchBoxText;
        private EX_SecurityCustomSets selectedExSecCustomSet;
        private EX_SecurityCustomType selectedExSecCustomType;
        /// <summary>
        /// Backing field for Target; its setter copies Symbol into the search box.
        /// </summary>
        private T target;

        #endregion 字段
        #region 属性

        /// <summary>
        /// 风控范围
        /// </summary>
        public abstract RiskScope RiskScope { get; }

        #endregion 属性
        #region ctor
        /// <summary>
        /// The auto-property initializers for the caches run before this body, so the customer
        /// setter below finds an empty type list, and the selected type stays null until data
        /// arrives.
        /// </summary>
        public BaseRiskCustomType()
        {
            // A Trade user can only work on their own customer, so it is preselected; other users
            // start with no customer and must pick one.
            if (LoginInfo.UserType == UserType.Trade)
            {
                SelectedCsrCustomer = LoginInfo.CsrCustomer;
            }
            InitCommand();
            // InitSubMsg is virtual and called from here, so an override runs before the derived
            // constructor's body.
            InitSubMsg();
        }

        #endregion ctor
        #region 重载方法

        /// <summary>
        /// Called by AddCustomSetsCommand with a fresh, empty set object.
        /// </summary>
        public abstract void DoAddCustomSets(EX_SecurityCustomSets ex_SecurityCustomSets);
        /// <summary>
        /// 删除分类股票集合
        /// </summary>
        public abstract void DoDelCustomSets(EX_SecurityCustomSets ex_SecurityCustomSets);
        /// <summary>
        /// 导入股票
        /// </summary>
        /// <param name="path"></param>
        public abstract void DoImportStocks(string path = "");

        /// <summary>
        /// 股票回调
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="pageNum"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        public abstract IList DoStockCallBack(string filter, int pageNum, int pageSize);
        #endregion 重载方法
        #region 命令

        /// <summary>
        /// 新增股票
        /// </summary>
        public RelayCommand AddCustomSetsCommand { get; set; }

        /// <summary>
        /// 新增类型
        /// </summary>
        public RelayCommand AddCustomTypeCommand { get; set; }
        /// <summary>
        /// 客户CallBack
        /// </summary>
        public CallBackCommand CustomerCallBack { get; set; }

        /// <summary>
        /// 删除股票
        /// </summary>
        public RelayCommand DelCustomSetsCommand { get; set; }

        /// <summary>
        /// 删除类型
        /// </summary>
        public RelayCommand DelCustomTypeCommand { get; set; }

        /// <summary>
        /// 能否添加股票集合
        /// </summary>
        public bool EnableAddCustomSets
        {
            get { return enableAddCustomSets; }
            set { Set(() => EnableAddCustomSets, ref enableAddCustomSets, value); }
        }

        /// <summary>
        /// 导出股票导入模板
        /// </summary>
        public RelayCommand ExportCommand { get; set; }

        /// <summary>
        /// 导出数据命令
        /// </summary>
        public RelayCommand<DataGrid> ExportDataCommand { get; set; }

        /// <summary>
        /// 股票集合
        /// </summary>
        public DispatcherObservableCollection<EX_SecurityCustomSets> ExSecCustomSetsCollection
        {
            get { return exSecCustomSetsCollection; }
            set { Set(() => ExSecCustomSetsCollection, ref exSecCustomSetsCollection, value); }
        }

        /// <summary>
        /// Starts non-null so that Clear in the customer setter works before any type has been
        /// selected.
        /// </summary>
        private DispatcherObservableCollection<EX_SecurityCustomSets> exSecCustomSetsCollection = new DispatcherObservableCollection<EX_SecurityCustomSets>();

        /// <summary>
        /// 类型集合
        /// </summary>
        public DispatcherObservableCollection<EX_SecurityCustomType> ExSecCustomTypeCollection
        {
            get { return exSecCustomTypeCollection; }
            set { Set(() => ExSecCustomTypeCollection, ref exSecCustomTypeCollection, value); }
        }

        private DispatcherObservableCollection<EX_SecurityCustomType> exSecCustomTypeCollection = new DispatcherObservableCollection<EX_SecurityCustomType>();
        /// <summary>
        /// 目标数据
        /// </summary>
        public List<T> ExTargetList { get; set; }

        /// <summary>
        /// 导入股票
        /// </summary>
        public RelayCommand ImportCommand { get; set; }
        /// <summary>
        /// 刷新股票
        /// </summary>
        public RelayCommand RefreshCustomSets { get; set; }
        /// <summary>
        /// 刷新类型
        /// </summary>
        public RelayCommand RefreshCustomType { get; set; }

        /// <summary>
        /// 搜索框文字
        /// </summary>
        public string SearchBoxText
        {
            get { return searchBoxText; }
            set { Set(() => SearchBoxText, ref searchBoxText, value); }
        }

        /// <summary>
        /// 选中客户
        /// </summary>
        public CsrCustomer SelectedCsrCustomer
        {
            get { return csrCustomer; }
            set
            {
                Set(() => SelectedCsrCustomer, ref csrCustomer, value);

                if (value != null)
                {
                    // A new collection is built each time instead of editing the old one in place,
                    // so bindings switch to it through the property change.
                    ExSecCustomTypeCollection = AllExSecurityCustomType.Where(i => i.CustomerID == value.CustomerID).ToDispatcherObservableCollection();
                    ExSecCustomSetsCollection.Clear();
                    // When the customer has no types, SelectedExSecCustomType is cleared, which
                    // also resets EnableAddCustomSets.
                    if (!ExSecCustomTypeCollection.IsEmpty())
                    {
                        SelectedExSecCustomType = ExSecCustomTypeCollection.First();
                    }
                    else
                    {
                        SelectedExSecCustomType = null;
                    }
                }
            }
        }

        /// <summary>
        /// 选中股票
        /// </summary>
        public EX_SecurityCustomSets SelectedExSecCustomSet
        {
            get { return selectedExSecCustomSet; }
            set { Set(() => SelectedExSecCustomSet, ref selectedExSecCustomSet, value); }
        }

        /// <summary>
        /// 选中类型
        /// </summary>
        public EX_SecurityCustomType SelectedExSecCustomType
        {
            get { return selectedExSecCustomType; }
            set
            {
                Set(() => SelectedExSecCustomType, ref selectedExSecCustomType, value);
                EnableAddCustomSets = value != null;
                if (value != null)
                {
                    // The rebuild is queued on the UI thread, so the new set list can appear after
                    // this setter returns.
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        ExSecCustomSetsCollection.Clear();
                        // Only sets whose CustomTypeCode equals the selected type's code are
                        // shown.
                        ExSecCustomSetsCollection = AllExSecurityCustomSets.Where(i => i.CustomTypeCode == value.CustomTypeCode).ToDispatcherObservableCollection();
                    });
                }
            }
        }

        /// <summary>
        /// 股票CallBack
        /// </summary>
        public CallBackCommand StockCallBack { get; set; }

        /// <summary>
        /// Virtual, so a derived class can take the symbol from its target; the Target setter reads
        /// it for the search box.
        /// </summary>
        public virtual string Symbol { get; set; }

        /// <summary>
        /// 目标数据
        /// </summary>
        public T Target
        {
            get { return target; }
            set
            {
                Set(() => Target, ref target, value);
                // Clearing the target leaves the search box text unchanged.
                if (value != null)
                {
                    SearchBoxText = Symbol;
                }
            }
        }

        /// <summary>
        /// 修改类型
        /// </summary>
        public RelayCommand UpdCustomTypeCommand { get; set; }

        #endregion 命令


        #region 字段

        /// <summary>
        /// The full set cache across all types. It is filtered per selected type in that setter,
        /// and checked before a type may be deleted.
        /// </summary>
        public List<EX_SecurityCustomSets> AllExSecurityCustomSets { get; set; } = new List<EX_SecurityCustomSets>();
        /// <summary>
        /// Holds only types of this RiskScope, ordered by SortCode, as refilled in
        /// OnExSecurityCustomType.
        /// </summary>
        public List<EX_SecurityCustomType> AllExSecurityCustomType { get; set; } = new List<EX_SecurityCustomType>();

        #endregion 字段
        #region 重载方法

        public abstract void OnSingleExSecurityCustomSets(EX_SecurityCustomSets arg1, DataOp? arg2);

        #endregion 重载方法

        #region 方法

        /// <summary>
        /// 加载时订阅消息
        /// </summary>
        public virtual void InitSubMsg()
        {

            // Takes whatever T records DataCoach holds when this runs; later changes to that table
            // are not subscribed here.
            ExTargetList = DataCoach.Instance.GetDataList<T>();
            DataCoach.Instance.SubEvent<EX_SecurityCustomSets>(OnExSecurityCustomSets);
            DataCoach.Instance.SubEvent<EX_SecurityCustomType>(OnExSecurityCustomType);
        }

        /// <summary>
        /// Scope and customer are filled in before the dialog opens. Only when the dialog returns
        /// true is the user stamped and the add sent, and then a full type reload is requested.
        /// </summary>
        private void DoAddCustomType(EX_SecurityCustomType ex_SecurityCustomType)
        {
            ex_SecurityCustomType.Scope = RiskScope;
            ex_SecurityCustomType.CsrCustomer = SelectedCsrCustomer;
            if (WinSecCustomType.Show(ex_SecurityCustomType, EditorType.Add) == true)
            {
                ex_SecurityCustomType.UserID = LoginInfo.UserName;

                HttpChannel.AddExSecurityCustomType(ex_SecurityCustomType);
                HttpChannel.GetFullSecurityCustomType();
            }
        }

        /// <summary>
        /// Paging is zero-based: pageNum 2 with pageSize 20 skips 40 customers and returns up to
        /// 20. The filter is upper-cased and matched against the short and full names and against
        /// Chinese2Spell.FirstPY of each. An empty filter matches every customer.
        /// </summary>
        private IList DoCustomerCallBack(string filter, int pageNum, int pageSize)
        {
            var _filter = filter.ToUpper();
            return DataCoach.Instance.GetDataList<CsrCustomer>()
                .Where(i => _filter.IsEmpty() ||
                    i.ShortName.ToUpper().Contains(_filter) ||
                    Chinese2Spell.FirstPY(i.ShortName).ToUpper().Contains(_filter) ||
                    i.FullName.ToUpper().Contains(_filter) ||
                    Chinese2Spell.FirstPY(i.FullName).ToUpper().Contains(_filter))
                .Skip(pageNum * pageSize)
                .Take(pageSize)
                .ToList();
        }

        /// <summary>
        /// A type may be deleted only if no cached set uses its code and no RskRule's symbol sets
        /// reference it. Even then, the user must confirm before the delete request is sent.
        /// </summary>
        private void DoDelCustomType(EX_SecurityCustomType ex_SecurityCustomType)
        {
            if (ex_SecurityCustomType == null)
            {
                return;
            }
            //是否存在股票
            var hasStock = this.AllExSecurityCustomSets.Any(i => i.CustomTypeCode == ex_SecurityCustomType.CustomTypeCode);
            if (hasStock)
            {
                Toast.Show("["+ex_SecurityCustomType.CustomTypeName + "]中关联股票,禁止删除!");
                return;
            }
            // Searches every loaded risk rule, through each SymbolSet and then each SecurityType,
            // for a TypeCode equal to this type's code.
            hasStock = DataCoach.Instance.GetDataList<RskRule>().Any(i => i.SymbolSets.Any(j => j.SecurityTypes.Any(k=> k.TypeCode == ex_SecurityCustomType.CustomTypeCode)));
            if (hasStock)
            {
                Toast.Show("已有风控规则引用[" + ex_SecurityCustomType.CustomTypeName + "],禁止删除!");
                return;
            }
            if (MessageBoxEx.Show("是否删除[" + ex_SecurityCustomType.CustomTypeName + "]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExSecurityCustomType(ex_SecurityCustomType);
            }
        }

        /// <summary>
        /// 导出股票模板
        /// </summary>
        private void DoExportStocks()
        {
            ExcelHelper.ExportTemplate(ExportDataType.RiskSecurityCustomType);
        }

        /// <summary>
        /// 刷新股票集合
        /// </summary>
        private void DoRefreshCustomSets()
        {
            // The cached table is cleared before the reload is requested, so the lists hold
            // nothing until the response arrives.
            DataCoach.Instance.ClearTable<EX_SecurityCustomSets>();
            // Admin users load every customer's data; Trade users load only their own customer's.
            // Other user types get nothing, which leaves the table empty.
            switch (LoginInfo.UserType)
            {
                case UserType.Admin:
                    HttpChannel.GetExSecurityCustomSets();
                    break;

                case UserType.Trade:
                    HttpChannel.GetExSecurityCustomSets(LoginInfo.CsrCustomer.CustomerID);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 刷新类型
        /// </summary>
        private void DoRefreshCustomType()
        {
            // Follows the same per-user rule as DoRefreshCustomSets: Admin reloads all types,
            // Trade reloads its own customer's, and other users get nothing.
            DataCoach.Instance.ClearTable<EX_SecurityCustomType>();
            switch (LoginInfo.UserType)
            {
                case UserType.Admin:
                    HttpChannel.GetExSecurityCustomType();
                    break;

                case UserType.Trade:
                    HttpChannel.GetExSecurityCustomType(LoginInfo.CsrCustomer.CustomerID);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Unlike adding, no reload is requested after the upload; the updated type arrives only
        /// through later pushes.
        /// </summary>
        private void DoUpdCustomType(EX_SecurityCustomType ex_SecurityCustomType)
        {
            ex_SecurityCustomType.CsrCustomer = SelectedCsrCustomer;
            if (WinSecCustomType.Show(ex_SecurityCustomType, EditorType.Modify) == true)
            {
                ex_SecurityCustomType.UserID = LoginInfo.UserName;

                HttpChannel.UploadExSecurityCustomType(ex_SecurityCustomType);
            }
        }

        /// <summary>
        /// 初始化命令
        /// </summary>
        private void InitCommand()
        {
            // The lookup commands are wired to the paged callbacks, the abstract stock lookup here
            // and the customer lookup at the end.
            StockCallBack = new CallBackCommand(DoStockCallBack);


            // A customer must be selected first, since a new type is bound to SelectedCsrCustomer.
            AddCustomTypeCommand = new RelayCommand(() =>
            {
                DoAddCustomType(new EX_SecurityCustomType());
            }, () =>
            {
                return SelectedCsrCustomer != null;
            });
            UpdCustomTypeCommand = new RelayCommand(() =>
            {
                // The dialog gets the result of DeepCloneJson on the selected type, not the
                // selected instance itself.
                DoUpdCustomType(SelectedExSecCustomType.DeepCloneJson());
            }, () =>
            {
                return SelectedExSecCustomType != null;
            });
            DelCustomTypeCommand = new RelayCommand(() =>
            {
                DoDelCustomType(SelectedExSecCustomType);
            }, () =>
            {
                return SelectedExSecCustomType != null;
            });

            // Unlike the type commands, this has no CanExecute check; EnableAddCustomSets reflects
            // whether a type is selected.
            AddCustomSetsCommand = new RelayCommand(() =>
            {
                this.DoAddCustomSets(new EX_SecurityCustomSets());
            });
            DelCustomSetsCommand = new RelayCommand(() =>
            {
                DoDelCustomSets(SelectedExSecCustomSet);
            }, () =>
            {
                return SelectedExSecCustomSet != null;
            });
            RefreshCustomType = new RelayCommand(() =>
            {
                DoRefreshCustomType();
            });
            RefreshCustomSets = new RelayCommand(() =>
            {
                DoRefreshCustomSets();
            });

            ImportCommand = new RelayCommand(() =>
            {
                DoImportStocks();
            });
            ExportCommand = new RelayCommand(() =>
            {
                DoExportStocks();
            });
            // The file is named after the grid's Tag when that is a string, plus a yyyyMMdd_HHmmss
            // timestamp; otherwise it uses a fixed default name. Only the 代码 and 市场 columns are
            // exported.
            ExportDataCommand = new RelayCommand<DataGrid>(data =>
            {
                var filename = "导出";
                //获取Tag中的内容
                if (data.Tag is string tag)
                {
                    filename = $"{tag}_{DateTime.Now:yyyyMMdd_HHmmss}";
                }
                var propertyNames = new List<string> { "代码", "市场" };
                ExcelHelper.ExportPartialData(dataGrid: data, name: filename, outputColumns: propertyNames);
            });
            CustomerCallBack = new CallBackCommand(DoCustomerCallBack);
        }

        /// <summary>
        /// 类型收到响应
        /// </summary>
        /// <param name="obj"></param>
        private void OnExSecurityCustomType(List<EX_SecurityCustomType> obj)
        {
            // The cache is replaced, not merged, so each push must carry the whole type list.
            AllExSecurityCustomType.Clear();
            AllExSecurityCustomType.AddRange(obj.Where(i => i.Scope == RiskScope).OrderBy(i=> i.SortCode));
            // Reassigning the same customer re-runs the setter. That rebuilds the visible types
            // from the new cache and selects the first one again; with no customer selected,
            // nothing is rebuilt.
            SelectedCsrCustomer = SelectedCsrCustomer;
        }

        /// <summary>
        /// Receives each pushed set list; the subscription in InitSubMsg routes it here.
        /// </summary>
        internal abstract void OnExSecurityCustomSets(List<EX_SecurityCustomSets> obj);
        #endregion 方法
    }
}

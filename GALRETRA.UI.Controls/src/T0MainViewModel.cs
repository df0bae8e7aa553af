/*
 * Manages T0 strategy templates: it keeps a bound list of client-side templates, fills and
 * refreshes it from server pushes, and lets the user add, edit, delete and submit the selected
 * template as a strategy instruction. The constructor subscribes to StrategyTemplate and
 * StrategyTemplateReport events through DataCoach, then clears the list and asks HttpChannel for
 * the templates. Incoming templates are merged by TemplateId on the UI dispatcher through the
 * CreateTemplate overloads, which both rely on CreateStrategyTemplate. Editing works on a separate
 * EditTemplate object, and the code closes the editor by setting it back to null. The order and
 * trade monitor view models are created lazily, with filters that keep only T0 strategy records.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Controls.Converters;
using GALRETRA.UI.Controls.T0;
using GALRETRA.UI.CSS;
using GALRETRA.UI.CSS.Controls;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using AccountType = GALRETRA.UI.Structs.AccountType;

namespace GALRETRA.UI.Controls
{
    public class T0MainViewModel : BaseViewModel
    {
        #region 构造函数

        /// <summary>
        /// The subscriptions are registered before QueryStrategy sends its query, so templates
        /// delivered through DataCoach after the query reach OnTemplateReport and
        /// OnStrategyTemplateReport.
        /// </summary>
        public T0MainViewModel()
        {
            OrderCommand = new DelegateCommand<object>(OnOrder);
            QueryTemplateCommand = new DelegateCommand<object>(OnQueryTemplate);
            AddStrategyCommand = new DelegateCommand<object>(OnAddStrategy);
            DataSource = new ObservableCollection<T0StrategyTemplateData>();

            DataCoach.Instance.SubSingleEvent<StrategyTemplate>(OnTemplateReport);
            DataCoach.Instance.SubSingleEvent<StrategyTemplateReport>(OnStrategyTemplateReport);

            EidtTemplateCommand = new DelegateCommand<object>(OnEidtTemplate);
            SureCommand = new DelegateCommand<object>(OnSure);
            CancelCommand = new DelegateCommand<object>(OnCancel);
            DelTemplateCommand = new DelegateCommand<object>(OnDelTemplate);

            QueryStrategy();
        }

        private ObservableCollection<T0StrategyTemplateData> dataSource;
        /// <summary>
        /// T0策略数据模版
        /// </summary>
        public ObservableCollection<T0StrategyTemplateData> DataSource
        {
            // Never returns null: if the backing field is null, for example after DataSource was
            // set to null, the next read replaces it with an empty collection.
            get {
                if (dataSource == null)
                {
                    dataSource = new ObservableCollection<T0StrategyTemplateData>();
                }
                return dataSource;
            }
            set { Set(() => DataSource, ref dataSource, value); }
        }

        public ICommand AddStrategyCommand { get; private set; }
        public ICommand OrderCommand { get; private set; }
        public ICommand QueryTemplateCommand { get; private set; }

        private T0StrategyTemplateData selectedItem;
        /// <summary>
        /// 当前选中的模板
        /// </summary>
        public T0StrategyTemplateData SelectedItem
        {
            get { return selectedItem; }
            set { Set(() => SelectedItem, ref selectedItem, value); }
        }

        private ProductListItem product;
        /// <summary>
        /// 投资单元
        /// </summary>
        public ProductListItem Product
        {
            get { return product; }
            set { Set(() => Product, ref product, value); }
        }

        #endregion

        /// <summary>
        /// 编辑模板
        /// </summary>
        public ICommand EidtTemplateCommand { get; private set; }

        /// <summary>
        /// 下达成功后返回的数据
        /// </summary>
        /// <param name="obj"></param>
        private void OnTemplateReport(StrategyTemplate obj, DataOp? dataOp)
        {
            // Every pushed template goes into the merge in CreateTemplate, and the dataOp argument
            // is ignored.
            CreateTemplate(obj);
        }

        /// <summary>
        /// Rebuilds clientTemplate in place from a server template. Its legs are cleared first,
        /// then the header fields and legs are copied. If no ProductListItem matches the account,
        /// the method stops right after the clear and leaves Product as it was. Callers creating a
        /// new entry depend on Product staying null in that case so they can drop the entry.
        /// </summary>
        private void CreateStrategyTemplate(T0StrategyTemplateData clientTemplate, StrategyTemplate strategyTemplate)
        {
            clientTemplate.DataSource.Clear();

            // The server template's Account field is used as an account ID to look up the
            // investment unit.
            ProductListItem p = TradeProxy.Instance.GetProductListItemByAccountID(strategyTemplate.Account);

            if (p == null) return;

            clientTemplate.Product = p;

            // This account ID becomes the trade unit of every leg built below.
            long tradeUnit = p.Account.AccountID;

            clientTemplate.TemplateId = strategyTemplate.TemplateId;
            clientTemplate.TemplateName = strategyTemplate.TemplateName;
            clientTemplate.Amount = strategyTemplate.CapitalAmount;

            // 新增
            if (strategyTemplate.StrategyExecution != null)
            {
                // When StrategyExecution is absent, OpenLimit is not touched, so a refreshed entry
                // keeps its previous limit.
                clientTemplate.OpenLimit = strategyTemplate.StrategyExecution.OpenLimit;
            }
          

            // StrategySupplier is matched by ID against the known T0 strategy list. With no match,
            // SelectedT0Strategy keeps whatever it held before.
            var supplier = StrategySupplierEx.T0StrategyInfoList.FirstOrDefault(x => x.ID == strategyTemplate.StrategySupplier);

            if (supplier != null)
            {
                clientTemplate.SelectedT0Strategy = supplier;
            }

            clientTemplate.Start = T0StrategyTemplateData.ConvertDataTime(strategyTemplate.EffectiveDate);
            clientTemplate.End = T0StrategyTemplateData.ConvertDataTime(strategyTemplate.ExpireDate);

            foreach (StrategyTemplateLeg leg in strategyTemplate.Legs)
            {
                // 查找品种
                var stock = DataCoach.Instance.GetStock(leg.Symbol, com.galretra.api.impl.Utils.Convert(leg.Destination));

                // Legs whose symbol and destination do not resolve to a known stock are skipped
                // without notice, so the client template can end up with fewer legs than the
                // server one.
                if (stock == null) continue;

                T0StrategyLegItem strategyLeg = new T0StrategyLegItem(stock, tradeUnit);

                // 剩余数量
                strategyLeg.UsableQty = leg.Qty;
                // 允许成交波动幅度
                strategyLeg.Voliatility = leg.PriceVolatility;
                // 开仓方向
                strategyLeg.OpenSide = TRXConverter.Convert(com.galretra.api.impl.Utils.Convert(leg.Side));
                // 平仓方向
                strategyLeg.CloseSide = TRXConverter.Convert(com.galretra.api.impl.Utils.Convert(leg.OtherSide));

                // 信用仓类型
                strategyLeg.CreditPositionType = leg.CreditPositionType;

                // 客户端价格区间可以为空
                if (!string.IsNullOrWhiteSpace(leg.PriceRange))
                {
                    // The range holds a start price and an end price separated by '^'. For
                    // example, "10.5^11.2" sets StartPrice 10.5 and EndPrice 11.2, while "10.5"
                    // alone sets only StartPrice. A part that fails to parse leaves that price
                    // unset.
                    string[] prices = leg.PriceRange.Split(new char[] { '^' });

                    double price;
                    if (prices.Length > 0 && double.TryParse(prices[0], out price))
                    {
                        strategyLeg.StartPrice = price;
                    }

                    if (prices.Length > 1 && double.TryParse(prices[1], out price))
                    {
                        strategyLeg.EndPrice = price;
                    }
                }
               
                clientTemplate.DataSource.Add(strategyLeg);
            }
        }

        private void CreateTemplate(StrategyTemplate strategyTemplate)
        {
            // Runs on the UI dispatcher because DataSource is an ObservableCollection bound to the
            // view. An entry with the same TemplateId is refreshed in place; otherwise a new
            // template is built.
            DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
            {
                var clientTemplate = DataSource.FirstOrDefault(x => x.TemplateId == strategyTemplate.TemplateId);

                if (clientTemplate != null)
                {
                    CreateStrategyTemplate(clientTemplate, strategyTemplate);
                }
                else
                {
                    T0StrategyTemplate _clientTemplate = new T0StrategyTemplate();
                    CreateStrategyTemplate(_clientTemplate, strategyTemplate);
                    // A new template whose account did not resolve is discarded here, so
                    // DataSource only gains entries that have a Product.
                    if (_clientTemplate.Product == null) return;
                    DataSource.Add(_clientTemplate);

                    // Only the first entry added to an empty list becomes the selection, which
                    // gives the commands that need SelectedItem a target. Later additions leave
                    // the selection alone.
                    if (DataSource.Count == 1)
                    {
                        SelectedItem = DataSource.First();
                    }
                }
            }));
        }

        private void CreateTemplate(StrategyTemplateReport strategyTemplate)
        {
            // Performs the same merge as the StrategyTemplate overload, except that a
            // StrategyDeleteAction report removes the matching entry. Unlike that overload, it
            // never auto-selects a new entry, and it catches exceptions, logging them and showing
            // a toast.
            DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
            {
                try
                {
                    var clientTemplate = DataSource.FirstOrDefault(x => x.TemplateId == strategyTemplate.TemplateId);

                    if (clientTemplate != null)
                    {
                        if (strategyTemplate.OperationType == StrategyOperationType.StrategyDeleteAction)
                        {
                            DataSource.Remove(clientTemplate);
                        }
                        else
                        {
                            CreateStrategyTemplate(clientTemplate, strategyTemplate.Template);
                        }
                    }
                    else
                    {
                        T0StrategyTemplate _clientTemplate = new T0StrategyTemplate();
                        CreateStrategyTemplate(_clientTemplate, strategyTemplate.Template);
                        if (_clientTemplate.Product == null) return;
                        DataSource.Add(_clientTemplate);
                    }
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex.Message);
                    Toast.Show(ex.Message);
                }
            }));
        }

        /// <summary>
        /// 更新成功后返回的数据
        /// </summary>
        private void OnStrategyTemplateReport(StrategyTemplateReport arg1, DataOp? arg2)
        {
            // Every report goes through the report overload of CreateTemplate, which is the only
            // path that removes entries from DataSource.
            CreateTemplate(arg1);
        }


        /// <summary>
        /// 编辑策略模板
        /// </summary>
        /// <param name="o"></param>
        private void OnEidtTemplate(object o)
        {
            // Opens the editor on a separate object in update mode. The header fields are copied
            // from the selected template, and each leg is added as the result of its own Clone
            // call.
            if (SelectedItem == null) return;

            EditTemplate = new Controls.T0.T0StrategyTemplate();
            EditTemplate.OptType = TRXStrategyOperationType.StrategyUpdateOperation;
            // AcctType is 1 for margin accounts and 0 for any other account type, which is also
            // the value OnAddStrategy starts with.
            if (SelectedItem.Product.Account.AccountType == AccountType.Margin)
            {
                EditTemplate.AcctType = 1;
            }
            else
            {
                EditTemplate.AcctType = 0;
            }
            EditTemplate.Product = SelectedItem.Product;
            EditTemplate.SelectedT0Strategy = SelectedItem.SelectedT0Strategy;
            EditTemplate.TemplateId = SelectedItem.TemplateId;
            EditTemplate.TemplateName = SelectedItem.TemplateName;
            EditTemplate.Amount = SelectedItem.Amount;
            EditTemplate.Start = SelectedItem.Start;
            EditTemplate.End = SelectedItem.End;
            EditTemplate.OpenLimit = SelectedItem.OpenLimit;

            foreach (T0StrategyLegItem item in SelectedItem.DataSource)
            {
                T0StrategyLegItem strategyLeg = item.Clone() as T0StrategyLegItem;

                // 添加到策略元素列表
                EditTemplate.DataSource.Add(strategyLeg);
            }
        }

        /// <summary>
        /// 编辑模板
        /// </summary>
        public T0StrategyTemplate EditTemplate
        {
            get { return editTemplate; }
            set { Set(() => EditTemplate, ref editTemplate, value); }
        }
        private T0StrategyTemplate editTemplate;

        /// <summary>
        /// 取消编辑
        /// </summary>
        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// 删除模板
        /// </summary>
        public ICommand DelTemplateCommand { get; private set; }

        public ICommand CloseStrategyCommand { get; private set; }

        /// <summary>
        /// 完成编辑保存
        /// </summary>
        public ICommand SureCommand { get; private set; }

        /// <summary>
        /// 订单监控Model
        /// </summary>
        public OrderInfoViewModel OrderInfoViewModel
        {
            get
            {
                if (orderInfoViewModel == null)
                {
                    // Only order reports whose StrategyType is T0Strategy reach the order monitor.
                    Func<OrderInfo, bool> filter = (x) => 
                    {
                        if (x.TRXOrderReport.StrategyType == TRXStrategyType.T0Strategy)
                        {
                            return true;
                        }
                        return false;
                    };

                    // Built on the first read and cached after that. The monitor is fixed to stock
                    // accounts and its order panel is collapsed.
                    this.orderInfoViewModel = new OrderInfoViewModel(filter);
                    this.orderInfoViewModel.AccountType = AccountType.Stock;
                    this.orderInfoViewModel.OrderPanelVisibility = Visibility.Collapsed;
                }

                return this.orderInfoViewModel;
            }

            set
            {
                base.Set(() => this.OrderInfoViewModel, ref this.orderInfoViewModel, value);
            }
        }

        private OrderInfoViewModel orderInfoViewModel = null;

        /// <summary>
        /// 成交监控Model
        /// </summary>
        public TradeReportViewModel TradeReportViewModel
        {
            get
            {
                if (tradeReportViewModel == null)
                {
                    // A trade passes only if it is a TRXTradeReportEx whose StrategyID text equals
                    // the ID text of a cached StrategyInstruction of T0 type. For example,
                    // StrategyId 1024 matches "1024". The instruction list is fetched again for
                    // each trade that is tested.
                    Func<TRXTradeReport, bool> filter = (x) =>
                    {
                        TRXTradeReportEx tr = x as TRXTradeReportEx;

                        if (tr == null)
                            return false;

                        var fastStrategyList = DataCoach.Instance.GetData<StrategyInstruction>();

                        if (fastStrategyList == null)
                            return false;

                        var fastStrategy = fastStrategyList.FirstOrDefault(y => y.StrategyId.ToString() ==  tr.StrategyID);

                        if (fastStrategy == null || fastStrategy.StrategyType != StrategyType.T0Strategy)
                            return false;

                        return true;
                    };

                    this.tradeReportViewModel = new TradeReportViewModel(filter);
                }

                return tradeReportViewModel;
            }
            set
            {
                base.Set(() => this.TradeReportViewModel, ref this.tradeReportViewModel, value);
            }
        }

        private TradeReportViewModel tradeReportViewModel = null;

        /// <summary>
        /// 删除-回调
        /// </summary>
        /// <param name="o"></param>
        private void OnDelTemplate(object o)
        {
            // Nothing is removed locally. After confirmation a delete request is sent, and the
            // entry disappears only when the matching StrategyDeleteAction report comes back
            // through CreateTemplate.
            if (SelectedItem == null)
                return;

            if (MessageBoxEx.Show($"确定删除模板?\r\n名称:[{SelectedItem.TemplateName}]\r\nID:[{SelectedItem.TemplateId}]", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk)
                != MessageBoxResult.Yes)
                return;

            try
            {
                // 请求数据
                TRXStrategyTemplate strategy = new TRXStrategyTemplate();
                strategy.TemplateID = SelectedItem.TemplateId;
                strategy.TemplateName = SelectedItem.TemplateName;
                // The server matches the delete by TemplateID and TradeUnit.
                strategy.Legs = new List<TRXStrategyTemplateLeg>();
                strategy.TradeUnit = SelectedItem.Product.Account.AccountID;

                // TemplateID and TradeUnit are set both on the request and on the nested template,
                // which carries an empty leg list.
                TRXStrategyTemplateRequest request = new TRXStrategyTemplateRequest
                {
                    RequestID = HttpChannel.GetKey(message: "OnDelTemplate"),
                    OperationType = TRXStrategyOperationType.StrategyDeleteAction,
                    Template = strategy,
                    TemplateID = SelectedItem.TemplateId,
                    TradeUnit = SelectedItem.Product.Account.AccountID
                };

                HttpChannel.T0SendStrategyTemplateRequest(request);
            }
            catch (Exception ex)
            {
                // A failure to build or send the request is logged with the full exception and
                // shown as a toast, and no request goes out.
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        /// <summary>
        /// 取消编辑-回调
        /// </summary>
        /// <param name="o"></param>
        private void OnCancel(object o)
        {
            // The confirmation is asked even if nothing was changed. Answering anything but Yes
            // keeps the editor open.
            if (MessageBoxEx.Show("未保存，确定关闭窗口?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk)
            == MessageBoxResult.Yes)
            {
                this.EditTemplate = null; // 关闭编辑界面
            }
        }

        #region 方法

        /// <summary>
        /// 查询
        /// </summary>
        private void OnQueryTemplate(object o)
        {
            QueryStrategy();
        }

        private void OnAddStrategy(object o)
        {
            // Opens a fresh editor in insert mode with a non-margin account type, and copies
            // nothing from SelectedItem.
            EditTemplate = new T0StrategyTemplate();
            EditTemplate.AcctType = 0;
            EditTemplate.OptType = TRXStrategyOperationType.StrategyInsertOperation;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="o"></param>
        private void OnSure(object o)
        {
            try
            {
                if (EditTemplate != null)
                {
                    // The editor is closed only when EditTemplate.OnSure returns true. On false it
                    // stays open, so the user can correct the input.
                    if (EditTemplate.OnSure())
                    {
                        EditTemplate = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, failures here are only logged and no toast is shown.
                AppLog.ShellLogger.Error(ex.Message);
            }
        }

        /// <summary>
        /// 下达策略
        /// </summary>
        /// <param name="o"></param>
        private void OnOrder(object o)
        {
            try
            {
                // Submits the selected template as a new T0 strategy instruction. After Check and
                // the user's confirmation, the header and every leg are copied into a
                // TRXStrategyInstruction with a fresh client strategy ID, then sent through
                // HttpChannel.
                if (SelectedItem == null) return;

                if (Check() == false) return;

                if (MessageBoxEx.Show($"确定下达策略?\r\n模板ID:{SelectedItem.TemplateId}\r\n模板名称:{SelectedItem.TemplateName}", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk)
                   != MessageBoxResult.Yes)
                    return;


                // The template's OpenLimit travels inside a StrategyExecution object rather than
                // as a field of the instruction itself.
                StrategyExecution execution = new StrategyExecution();
                execution.OpenLimit = SelectedItem.OpenLimit;

                TRXStrategyInstruction instruction = new TRXStrategyInstruction
                {
                    ClientStrategyID = HttpChannel.CreateKey(),
                    CapitalAmount = SelectedItem.Amount,
                    TradeUnit = SelectedItem.Product.Account.AccountID,
                    StrategyName = SelectedItem.TemplateName,
                    StrategySupplier = SelectedItem.SelectedT0Strategy.ID,
                    StrategyOperationType = StrategyOperationType.StrategyInsertOperation,
                    StrategyType = StrategyType.T0Strategy,
                    StrategyExecution = execution,
                    Legs = new List<TRXStrategyInstructionLeg>()
                };

                // Start and End are optional. When one is unset, StartTime or EndTime keeps the
                // instruction's default.
                if (SelectedItem.Start.HasValue)
                {
                    instruction.StartTime = SelectedItem.Start.Value;
                }

                if (SelectedItem.End.HasValue)
                {
                    instruction.EndTime = SelectedItem.End.Value;
                }


                foreach (T0StrategyLegItem selectedLeg in SelectedItem.DataSource)
                {
                    // Each leg keeps its own trade unit, and its open and close sides are
                    // converted back to the wire types, reversing the conversion done in
                    // CreateStrategyTemplate.
                    TRXStrategyInstructionLeg leg = new TRXStrategyInstructionLeg
                    {
                        Symbol = selectedLeg.Stock.Symbol,
                        Market = selectedLeg.Stock.Destination.Value,
                        TradeUnit = (int)selectedLeg.TradeUnit,
                        Qty = selectedLeg.UsableQty,
                        PriceRange = selectedLeg.PriceRange,
                        PriceVolatility = selectedLeg.Voliatility,
                        Side = TRXConverter.Convert(selectedLeg.OpenSide),
                        OtherSide = TRXConverter.Convert(selectedLeg.CloseSide),
                        CreditPositionType = selectedLeg.CreditPositionType
                    };

                    instruction.Legs.Add(leg);
                }

                // Any failure while building or sending is caught below, logged and shown as a
                // toast.
                HttpChannel.T0StrategyOrder(instruction);
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex.Message);
                Toast.Show(ex.Message);
            }
        }

        /// <summary>
        /// 下单检查
        /// </summary>
        /// <returns></returns>
        private bool Check()
        {
            // Each failing rule overwrites info, so only the last failing rule's message is shown.
            // The duplicate test dereferences SelectedItem before the null test below, so it
            // relies on OnOrder having already returned when SelectedItem is null.
            string info = string.Empty;

            // 策略必须唯一性
            if (DataCoach.Instance.GetData<StrategyInstruction>().Any(x => x.StrategySupplier == SelectedItem.SelectedT0Strategy.ID
             && x.Account == selectedItem.Product.Account.AccountID
             && (x.Status == StrategyStatusType.StrategyStatusPending || x.Status == StrategyStatusType.StrategyStatusNormal || x.Status == StrategyStatusType.StrategyStatusNormal)
            ))
            {
                // Submission is blocked when an instruction cached in DataCoach has the same
                // supplier and account and is in Pending or Normal status.
                info = "相同交易单元,相同策略不允许重复下达";
            }

            if (SelectedItem == null)
            {
                info = "请选择策略模板";
            }
            else if (SelectedItem.OpenLimit > 30000)
            {
                info = "最低开仓限额应小于30000";
            }
            

            if (string.IsNullOrEmpty(info))
            {
                return true;
            }
            else
            {
                // On failure the message is shown as a toast and OnOrder returns without asking
                // for confirmation.
                Toast.Show(info);
                return false;
            }
        }

        private void QueryStrategy()
        {
            try
            {
                // The list is emptied before the query, and templates that arrive afterwards
                // through the subscriptions repopulate it, so entries the server no longer sends
                // do not survive a refresh.
                DataSource.Clear();

                HttpChannel.QueryT0StrategyTemplate();
            }
            catch (Exception ex)
            {
                // If the query fails, the list stays empty and the error is logged and shown as a
                // toast.
                AppLog.ShellLogger.Error(ex.Message);
                Toast.Show(ex.Message);
            }
        }

        #endregion
    }
}

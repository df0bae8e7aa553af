using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using LinqExtend = GALRETRA.UI.Utility.LinqExtend;

namespace GALRETRA.UI.Client.ViewModels
{
    /// <summary>
    /// 风险提示视图模型
    /// </summary>
    public class RiskBallViewModel : NotifyPropertyChanged
    {
        private static RiskBallViewModel instance;

        private RiskBallViewModel()
        {
            // In the designer the constructor stops here, so the lists, commands and subscriptions
            // stay unset.
            if (DesignerHelper.IsInDesignModeStatic)
                return;
            // The tables are created before they are read. Read markers live in the Durable
            // database and are loaded once into the in-memory lists.
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<ReadedRisk>();
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<ReadedOrder>();
            ReadedRisks = SqliteHelper.Instance(DBFileType.Durable).QueryList<ReadedRisk>().ToList();
            ReadedOrders = SqliteHelper.Instance(DBFileType.Durable).QueryList<ReadedOrder>().ToList();
            DataCoach.Instance.SubEvent<Mon_RiskWarningMsg>(OnMon_RiskWarningMsg);
            DataCoach.Instance.SubEvent<TRXOrderReportList>(t => OnTRXOrderReportList(t));
            DataCoach.Instance.SubSingleEvent<TRXOrderReport>(OnTRXOrderReport, false);
            // Any SysTradeProcess change reruns risk handling on the current messages, so GroupID
            // follows the new process mapping.
            DataCoach.Instance.SubEvent<SysTradeProcess>(n => OnMon_RiskWarningMsg(DataCoach.Instance.GetDataList<Mon_RiskWarningMsg>()));
            ReadAllRiskCommand = new RelayCommand(DoReadAllRiskCommand, () => !BallMessageList.IsEmpty());
            ReadAllOrderCommand = new RelayCommand(DoReadAllOrderCommand, () => !OrderInfoList.IsEmpty());
            ReadT0RiskCommand = new RelayCommand(DoReadT0RiskCommand, () => !T0Source.IsEmpty());
        }

        public static RiskBallViewModel Instance
        {
            get
            {
                if (instance == null)
                    instance = new RiskBallViewModel();
                return instance;
            }
        }

        public IEnumerable<RiskWarningMsgModel> BallMessageList
        {
            get { return ballMessageList; }
            set
            {
                Set(() => BallMessageList, ref ballMessageList, value);
                SetUnReadCount();
            }
        }

        public Brush EffectBrush
        {
            get { return effectBrush; }
            set
            {
                Set(() => EffectBrush, ref effectBrush, value);
            }
        }

        public Color EffectColor
        {
            get { return effectColor; }
            set
            {
                Set(() => EffectColor, ref effectColor, value);
            }
        }

        public bool IsFiring
        {
            get { return isFiring; }
            set
            {
                Set(() => IsFiring, ref isFiring, value);
            }
        }

        public IEnumerable<OrderInfoModel> OrderInfoList
        {
            get { return orderInfoList; }
            set
            {
                Set(() => OrderInfoList, ref orderInfoList, value);
                SetUnReadCount();
            }
        }

        public ObservableCollection<RiskWarningMsgModel> T0Source
        {
            get { return t0Source; }
            set
            {
                Set(() => T0Source, ref t0Source, value);
                SetUnReadCount();
            }
        }

        public RelayCommand ReadAllOrderCommand { get; set; }

        public RelayCommand ReadAllRiskCommand { get; set; }

        public RelayCommand ReadT0RiskCommand { get; set; }

        /// <summary>
        /// 当前选中的TAB索引
        /// </summary>
        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            set { Set(() => SelectedTabIndex, ref selectedTabIndex, value); }
        }

        /// <summary>
        /// 未读条目个数
        /// </summary>
        public int UnReadCount
        {
            get { return unReadCount; }
            set
            {
                //风险发字体颜色渐次目的封装在这里
                EffectBrush = value > 0 ? Brushes.Red : Brushes.White;
                EffectColor = value > 0 ? Colors.Red : Colors.Black;
                IsFiring = value > 0;
                if (value > 99)
                    value = 99;
                Set(() => UnReadCount, ref unReadCount, value);
            }
        }

        private void SetUnReadCount()
        {
            // The count is the sum of the three lists, with a null list counting as 0. For
            // example, 3 + 2 + 0 shows 5.
            UnReadCount = (BallMessageList?.Count(i => !i.IsReaded) ?? 0) + (OrderInfoList?.Count(i => !i.IsReaded) ?? 0) + (T0Source?.Count(i => !i.IsReaded) ?? 0);
        }

        private void BalloonClickCallBack(TabType tabType)
        {
            // The TabType value is used directly as the tab index.
            SelectedTabIndex = (int)tabType;
            RiskView.SingleShow();
        }

        private void DoReadAllOrderCommand()
        {
            // Orders already marked read are skipped. The list is then rebuilt from DataCoach so
            // the IsReaded flags update.
            var readedModels = OrderInfoList.Where(i => !ReadedOrders.Contains(j => j.OrderID == i.Content.OrderID.ToString())).Select(i => new ReadedOrder
            {
                OrderID = i.Content.OrderID.ToString()
            }).Distinct().ToArray();
            SqliteHelper.Instance(DBFileType.Durable).AddList(readedModels);
            ReadedOrders.AddRange(readedModels);
            OnTRXOrderReportList(DataCoach.Instance.GetDataList<TRXOrderReportList>());
        }

        private void DoReadAllRiskCommand()
        {
            // MsgUID is stored as a string and compared as Int64.
            var readedModels = BallMessageList.Where(i => !ReadedRisks.Contains(j => j.MsgUID.ToInt64() == i.Content.MsgUID)).Select(i => new ReadedRisk
            {
                MsgUID = i.Content.MsgUID.ToString()
            }).Distinct().ToArray();
            SqliteHelper.Instance(DBFileType.Durable).AddList(readedModels);
            ReadedRisks.AddRange(readedModels);
            OnMon_RiskWarningMsg(DataCoach.Instance.GetDataList<Mon_RiskWarningMsg>());
        }

        private void DoReadT0RiskCommand()
        {
            var readedModels = T0Source.Where(i => !ReadedRisks.Contains(j => j.MsgUID.ToInt64() == i.Content.MsgUID)).Select(i => new ReadedRisk
            {
                MsgUID = i.Content.MsgUID.ToString()
            }).Distinct().ToArray();
            SqliteHelper.Instance(DBFileType.Durable).AddList(readedModels);
            ReadedRisks.AddRange(readedModels);
            OnMon_RiskWarningMsg(DataCoach.Instance.GetDataList<Mon_RiskWarningMsg>());
        }

        private void OnMon_RiskWarningMsg(List<Mon_RiskWarningMsg> obj)
        {
            // A case-sensitive "T0" prefix sends a message to the T0 tab; all other messages go to
            // the risk list.
            var t0s = obj.Where(x => x.WarningMsg.StartsWith("T0")).ToList();

            // T0Source is replaced only when T0 messages are present; otherwise it keeps its
            // previous contents.
            if (t0s.Count > 0)
            {
                foreach (var item in t0s)
                {
                    if (!T0Source.Contains(i => i.Content.MsgUID == item.MsgUID)
                        && !ReadedRisks.Contains(i => i.MsgUID == item.MsgUID.ToString()))
                    {
                        // Balloons are shown through the UI dispatcher because this handler may
                        // run on another thread.
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                              NotifyIcon.NotifyIconUnitl.ShowBalloonTip(new NotifyIcon.CustomBalloon(item.WarningMsg, () => BalloonClickCallBack(TabType.T0), BeepType.Default, true), PopupAnimation.Scroll));
                    }
                }
                T0Source = new ObservableCollection<RiskWarningMsgModel>(t0s.ConvertAll(i => new RiskWarningMsgModel
                {
                    GroupID = DataCoach.Instance.GetDataList<SysTradeProcess>().FirstOrDefault(j => j.ProcessCode == i.ProcessCode)?.GroupID ?? 0,
                    Content = i,
                    IsReaded = ReadedRisks.Contains(j => j.MsgUID.ToInt64() == i.MsgUID)
                }).OrderByDescending(i => i.Content.MsgTime));
            }

            var risks = obj.Where(x => !x.WarningMsg.StartsWith("T0")).ToList();
            // With no non-T0 messages, BallMessageList keeps its previous contents.
            if (risks.Count <= 0)
                return;
            // Balloons appear only for fewer than 10 risk messages. A batch of 12, for example,
            // updates the list without balloons.
            if (risks.Count < 10)
            {
                // While BallMessageList is still null, as on the first batch, no balloon is shown.
                foreach (var item in risks.Where(item => BallMessageList != null && BallMessageList.All(i => !(i.Content.MsgUID == item.MsgUID)) && ReadedRisks != null && ReadedRisks.All(i => i.MsgUID != item.MsgUID.ToString())))
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                                          NotifyIcon.NotifyIconUnitl.ShowBalloonTip(new NotifyIcon.CustomBalloon(item.WarningMsg, () => BalloonClickCallBack(TabType.Risk), BeepType.Default, true), PopupAnimation.Scroll, 8000));
                }
            }

            // The ordering is deferred. It reruns each time the list is enumerated, for example by
            // SetUnReadCount or a binding.
            BallMessageList = risks.ConvertAll(i => new RiskWarningMsgModel
            {
                GroupID = DataCoach.Instance.GetDataList<SysTradeProcess>().FirstOrDefault(j => j.ProcessCode == i.ProcessCode)?.GroupID ?? 0,
                Content = i,
                IsReaded = ReadedRisks.Contains(j => j.MsgUID.ToInt64() == i.MsgUID)
            }).OrderByDescending(i => i.Content.MsgTime);
        }

        private void OnTRXOrderReport(TRXOrderReport obj, DataOp? dataOp)
        {
            // Only non-basket reports (BasketID 0) for accounts DataCoach does not contain are
            // applied. The list below is rebuilt in every case.
            if (obj != null && obj.BasketID == 0 && !DataCoach.Instance.ContainsAccount(obj.TradeUnit))
            {
                OrderInfo.UpdateOrder(obj, null, false);
            }
            // The Select is deferred, so each enumeration creates new models and reads IsReaded
            // from ReadedOrders at that moment.
            OrderInfoList = orderInfos.OrderByDescending(i => i.TRXOrderReport.TransactTime)
                                      .Select(i => new OrderInfoModel
                                      {
                                          Content = i,
                                          IsReaded = ReadedOrders.Contains(j => j.OrderID == i.OrderID.ToString())
                                      });
        }

        private void OnTRXOrderReportList(List<TRXOrderReportList> obj)
        {
            // A full report list replaces the cached orders rather than merging into them.
            orderInfos.Clear();

            // Reports for accounts that DataCoach contains are left out.
            foreach (var item in obj.SelectMany(orders => new List<TRXOrderReport>(orders.Orders).Where(i => !DataCoach.Instance.ContainsAccount(i.TradeUnit)).ToList()))
            {
                OrderInfo.UpdateOrder(item, orderInfos);
            }

            OrderInfoList = orderInfos.OrderByDescending(i => i.TRXOrderReport.TransactTime)
                                      .Select(i => new OrderInfoModel
                                      {
                                          Content = i,
                                          IsReaded = ReadedOrders.Contains(j => j.OrderID == i.OrderID.ToString())
                                      });
        }

        private readonly List<OrderInfo> orderInfos = new List<OrderInfo>();
        /// <summary>
        /// These lists mirror the Durable read tables and are appended to by each read-all command.
        /// </summary>
        private readonly List<ReadedOrder> ReadedOrders = new List<ReadedOrder>();
        private readonly List<ReadedRisk> ReadedRisks = new List<ReadedRisk>();
        private IEnumerable<RiskWarningMsgModel> ballMessageList;
        private Color effectColor;
        private Brush effectBrush = Brushes.White;
        private bool isFiring;
        private IEnumerable<OrderInfoModel> orderInfoList;
        private int selectedTabIndex;
        private int unReadCount;
        private ObservableCollection<RiskWarningMsgModel> t0Source;
    }
}

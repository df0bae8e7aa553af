/*
 * Shows monitoring status for the processes of one trade group: FIX connection states,
 * inter-process connections and process states, each with a summary count line. The constructor
 * subscribes to DataCoach for each message type, and each handler narrows its list to processes
 * whose SysTradeProcess has the selected GroupID, then replaces a list property whose setter also
 * raises the matching Description. Choosing a group replays all three handlers with DataCoach's
 * current lists. The first group list received selects the lowest GroupID when nothing is selected
 * yet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UcProcessStatusViewModel : BaseViewModel
    {
        private IEnumerable<FixConnStatusModel> monFixConnStatusList;
        private IEnumerable<ProcessConnModel> monProcessConnList;
        private IEnumerable<ProcessStatusModel> monProcessStatusList;

        private SysTradeGroup selectedSysTradeGroup;
        private IEnumerable<SysTradeGroup> sysTradeGroupList;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UcProcessStatusViewModel()
        {
            //Server、Broker FIX连接状态
            DataCoach.Instance.SubEvent<Mon_FixConnStatus>(OnMon_FixConnStatus);
            //进程之间连接状态
            DataCoach.Instance.SubEvent<Mon_ProcessConn>(OnMon_ProcessConn);
            //进程状态
            DataCoach.Instance.SubEvent<Mon_ProcessStatus>(OnMon_ProcessStatus);
            //交易组
            DataCoach.Instance.SubEvent<SysTradeGroup>(OnSysTradeGroup);
        }

        public IEnumerable<FixConnStatusModel> MonFixConnStatusList
        {
            get => monFixConnStatusList;
            set
            {
                Set(() => MonFixConnStatusList, ref monFixConnStatusList, value);
                RaisePropertyChanged(() => MonFixConnStatusListDescription);
            }
        }

        public string MonFixConnStatusListDescription => CreateDescription(MonFixConnStatusList, i => i.Content.State);

        public IEnumerable<ProcessConnModel> MonProcessConnList
        {
            get => monProcessConnList;
            set
            {
                Set(() => MonProcessConnList, ref monProcessConnList, value);
                RaisePropertyChanged(() => MonProcessConnListDescription);
            }
        }

        public string MonProcessConnListDescription => CreateDescription(MonProcessConnList, i => i.Content.Status);

        public IEnumerable<ProcessStatusModel> MonProcessStatusList
        {
            get => monProcessStatusList;
            set
            {
                Set(() => MonProcessStatusList, ref monProcessStatusList, value);
                RaisePropertyChanged(() => MonProcessStatusListDescription);
            }
        }

        public string MonProcessStatusListDescription => CreateDescription(MonProcessStatusList,
            i => i.Content.ProcessStatus);

        public SysTradeGroup SelectedSysTradeGroup
        {
            get => selectedSysTradeGroup;
            set
            {
                Set(() => SelectedSysTradeGroup, ref selectedSysTradeGroup, value);

                // The handlers read SelectedSysTradeGroup, so they are re-run on DataCoach's
                // cached lists; otherwise the view would keep the previous group's rows until new
                // messages came.
                OnMon_ProcessStatus(DataCoach.Instance.GetDataList<Mon_ProcessStatus>());
                OnMon_ProcessConn(DataCoach.Instance.GetDataList<Mon_ProcessConn>());
                OnMon_FixConnStatus(DataCoach.Instance.GetDataList<Mon_FixConnStatus>());
            }
        }

        public IEnumerable<SysTradeGroup> SysTradeGroupList
        {
            get => sysTradeGroupList;
            set => Set(() => SysTradeGroupList, ref sysTradeGroupList, value);
        }

        /// <summary>
        /// Builds a total followed by one count per distinct key, e.g. three items with keys A, B,
        /// A give "合计: [3] 条   A [2] 条   B [1] 条", using each key's GetDescription text.
        /// </summary>
        private string CreateDescription<T, TKey>(IEnumerable<T> items, Func<T, TKey> keySelector)
        {
            string header = $"合计: [{items.Count()}] 条";

            // Sorting before grouping puts the groups in key order, since GroupBy keeps
            // first-occurrence order.
            foreach (IGrouping<TKey, T> item in items.OrderBy(keySelector).GroupBy(keySelector))
            {
                string description = item.Key.GetDescription();

                // Any description containing "unknow", in any letter case, is shown as 未知.
                header =
                    $"{header}   {(description.ToLower().Contains("unknow") ? "未知" : description)} [{item.Count()}] 条";
            }

            return header;
        }

        private void OnMon_FixConnStatus(List<Mon_FixConnStatus> obj)
        {
            // Each FIX connection is kept only if its process's group matches the selected one; a
            // ProcessCode with no SysTradeProcess is dropped.
            MonFixConnStatusList = obj.Where(i =>
                    DataCoach.Instance.GetDataList<SysTradeProcess>()
                        .FirstOrDefault(j => j.ProcessCode == i.ProcessCode) is SysTradeProcess p
                    && p.GroupID == SelectedSysTradeGroup?.GroupID)
                .ToList()
                .ConvertAll(i => new FixConnStatusModel { Content = i });
        }

        private void OnMon_ProcessConn(List<Mon_ProcessConn> obj)
        {
            IEnumerable<SysTradeProcess> tmp = DataCoach.Instance.GetDataList<SysTradeProcess>()
                .Where(i => i.GroupID == SelectedSysTradeGroup?.GroupID);

            // The inner join keeps only connections whose ProcessCode matches a process of the
            // selected group; a process with several connection records yields one row per record,
            // ordered by ProcessID.
            MonProcessConnList = tmp.Join(obj, i => i.ProcessCode, o => o.ProcessCode,
                    (i, o) => new ProcessConnModel { Content = o, SysTradeProcess = i })
                .OrderBy(i => i.SysTradeProcess.ProcessID);
        }

        private void OnMon_ProcessStatus(List<Mon_ProcessStatus> obj)
        {
            IEnumerable<SysTradeProcess> tmp = DataCoach.Instance.GetDataList<SysTradeProcess>()
                .Where(i => i.GroupID == SelectedSysTradeGroup?.GroupID);

            // Every process of the group gets a row even without a status message; a missing one
            // gets a placeholder with UnknownSysStatus, so the total counts the whole group.
            MonProcessStatusList = tmp.Select(i =>
            {
                Mon_ProcessStatus processStatus = obj.FirstOrDefault(j => i.ProcessCode == j.ProcessCode);

                if (processStatus == null)
                {
                    processStatus = new Mon_ProcessStatus { ProcessCode = i.ProcessCode, ProcessStatus = SystemStatus.UnknownSysStatus };
                }

                return new ProcessStatusModel { Content = processStatus };
            });
        }

        private void OnSysTradeGroup(List<SysTradeGroup> obj)
        {
            // Sorted by GroupID so the lookup below picks the lowest; an existing selection is
            // left as it is.
            SysTradeGroupList = obj.OrderBy(i => i.GroupID);

            if (SelectedSysTradeGroup == null)
            {
                // Goes through the setter, so the three status lists are filled for this group at
                // once.
                SelectedSysTradeGroup = SysTradeGroupList.FirstOrDefault();
            }
        }
    }
}

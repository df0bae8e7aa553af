/*
 * Keeps the alert message list for the view, fed by Mon_AlertMsg batches from DataCoach, while a
 * background loop asks the server every 30 seconds for monitor messages, passing the highest
 * MsgUID held. On each batch, messages above Critical level that aren't already listed pop up as
 * balloon tips on the UI thread and trigger a beep. The list is then replaced by the batch, each
 * message paired with its trade group and ordered newest first. Clicking a balloon switches the
 * menu to the alert message page.
 */
using System.Collections.Generic;
using GALRETRA.UI.CSS;
using System;
using System.Linq;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using System.Windows.Controls.Primitives;
using System.Threading.Tasks;
using com.galretra.api.impl;
using GALRETRA.UI.Net;
using System.Threading;

namespace GALRETRA.UI.Controls
{
    public class UcAlertMsgViewModel : GALRETRA.UI.CSS.BaseViewModel
    {
        public UcAlertMsgViewModel()
        {
            DataCoach.Instance.SubEvent<Mon_AlertMsg>(setMon_AlertMsg);
            Task.Run(() =>
            {
                try
                {
                    // The loop has no exit; an exception is logged and ends polling for the
                    // lifetime of this view model.
                    while (true)
                    {
                        // The id is 0 while nothing is held, otherwise the largest MsgUID. For
                        // example, held UIDs 5, 9 and 7 send 9.
                        long id = 0;
                        if (!DataCoach.Instance.GetDataList<Mon_AlertMsg>().IsEmpty())
                        {
                            id = DataCoach.Instance.GetDataList<Mon_AlertMsg>().Select(i => i.MsgUID).Max();
                        }
                        HttpChannel.QueryMonitorMessage(TRXMonitorMessageType.AlertMessageType, id);
                        Thread.Sleep(30000);
                    }
                }
                catch (System.Exception ex)
                {

                    AppLog.ShellLogger.Error(ex);
                }
            });
        }
        private IEnumerable<AlertMsgModel> monAlertMsgList;

        public IEnumerable<AlertMsgModel> MonAlertMsgList
        {
            get { return monAlertMsgList; }
            set { Set(() => MonAlertMsgList, ref monAlertMsgList, value); }
        }

        private void BalloonClickCallBack()
        {
            GALRETRA.UI.Controls.Models.MenuManager.Instance.SetContent(Controls.Models.MenuItemType.AlertMsg);
        }

        private void setMon_AlertMsg(List<Mon_AlertMsg> obj)
        {
            // The AlertLevel comparison uses the underlying enum values. When the list is still
            // null, every qualifying message counts as new; otherwise any message whose MsgUID is
            // already listed is skipped.
            var newAlerts = obj.Where(i => i.MsgLevel > com.cytatix.jalratra.common.netcomm.proto.AlertLevel.Critical && (MonAlertMsgList == null || !MonAlertMsgList.Contains(j => j.Content.MsgUID == i.MsgUID))).ToList();
            if (!newAlerts.IsEmpty())
            {
                // Balloons are queued to the UI thread, so the beep below runs on the calling
                // thread without waiting for them.
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    foreach (var alert in newAlerts)
                    {
                        NotifyIcon.NotifyIconUnitl.ShowBalloonTip(new NotifyIcon.CustomBalloon(alert.Messages, BalloonClickCallBack, BeepType.Error), PopupAnimation.Scroll, 8000);
                    }
                });
                BeepUtility.Beep(BeepType.Information);
            }
            // Each trade group is found through ProcessCode, then SysTradeProcess.GroupID, then
            // SysTradeGroup, and is null if either lookup misses. The sequence is deferred, so
            // each enumeration redoes the lookups and builds new AlertMsgModel objects.
            MonAlertMsgList = obj.Select(i => new AlertMsgModel { SysTradeGroup = DataCoach.Instance.GetDataList<SysTradeGroup>().FirstOrDefault(k => k.GroupID == DataCoach.Instance.GetDataList<SysTradeProcess>().FirstOrDefault(j => j.ProcessCode == i.ProcessCode)?.GroupID), Content = i }).OrderByDescending(i => i.Content.MsgTime);
        }
    }
}

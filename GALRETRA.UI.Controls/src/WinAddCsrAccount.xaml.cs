/*
 * Opens a modal editor for a trading-unit account and, once the user confirms, sends the edited
 * account to the server. The static Show builds the window. The window's constructor passes every
 * argument to WinAddCsrAccountVM and binds it as the DataContext. The view model's save command
 * sets DialogResult to true only after all of its checks pass. Show then marks accounts on
 * forward-type desks as synchronized and checked. Depending on the editor type, it either adds the
 * account or uploads the change while a loading view is shown.
 */
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddCsrAccount.xaml 的交互逻辑
    /// </summary>
    public partial class WinAddCsrAccount : WindowBase
    {
        readonly WinAddCsrAccountVM vm;
        public WinAddCsrAccount(CsrAccount csrAccount, List<SysTradeProcess> ownerProcessList, List<AccountType> existAccountTypeList, EditorType editorType, List<string> list)
        {
            InitializeComponent();
            vm = new WinAddCsrAccountVM(csrAccount, ownerProcessList, existAccountTypeList, editorType, list);
            // In Modify mode the view model's IsEnabled flag is turned off before binding, so the
            // first binding pass already sees it as false.
            if (editorType == EditorType.Modify)
            {
                vm.IsEnabled = false;
            }
            DataContext = vm;
            Title = $"{editorType.GetDescription()}交易单元";
        }

        public static void Show(CsrAccount csrAccount, List<SysTradeProcess> ownerProcessList, List<AccountType> existAccountTypeList, EditorType editorType, List<string> list)
        {
            WinAddCsrAccount win = new WinAddCsrAccount(csrAccount, ownerProcessList, existAccountTypeList, editorType, list);
            win.ShowDialog();
            if (win.DialogResult == true)
            {

                // The desk is found in the cached data by the desk ID of the account's process. If
                // no desk matches, the two flags below keep the values they already had.
                var desk = DataCoach.Instance.GetData<SysDesk>().FirstOrDefault(x => x.DeskID == csrAccount.SysTradeProcess.DeskID);
                if (desk != null)
                {
                    //认证通过
                    if (desk.DeskType == DeskType.FORWARD || desk.DeskType == DeskType.FORWARD_FILE)
                    {
                        csrAccount.IsDataSynchronized = true;
                        csrAccount.IsPassChecked = true;
                    }
                }


                // Any editor type other than Add or Modify sends nothing, even when the dialog was
                // confirmed.
                switch (editorType)
                {
                    case EditorType.Add:
                        HttpChannel.AddCsrAccount(csrAccount);
                        break;
                    case EditorType.Modify:
                        LoadingView.Show(title => HttpChannel.UploadCsrAccount(csrAccount), "正在修改", nameof(WinAddCsrAccount), 1, 5000);
                        break;
                }

            }
        }
    }
}

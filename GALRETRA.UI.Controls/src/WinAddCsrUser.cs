/*
 * Dialog for adding or editing a CsrUser, plus a Ctrl+V handler that fills the selected terminal
 * row from clipboard text. The static Show builds the window, whose WinAddCsrUserVM edits the
 * passed CsrUser in place. It then waits on the modal dialog. Only if the view model sets
 * DialogResult to true does it send that same object over HttpChannel: directly for Add, inside a
 * LoadingView callback for Modify.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Reflection;
using GALRETRA.UI.Net;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddCsrUser.xaml 的交互逻辑
    /// </summary>
    public partial class WinAddCsrUser : WindowBase
    {
        readonly WinAddCsrUserVM vm;
        public WinAddCsrUser(CsrUser csrUser, List<SysRole> SysRoleList, List<ProductPermission> ProductPermissionList, EditorType editorType)
        {
            InitializeComponent();
            vm = new WinAddCsrUserVM(csrUser, ProductPermissionList, editorType,SysRoleList);
            DataContext = vm;
            // The title is the editor type's description followed by a fixed suffix.
            this.Title = editorType.GetDescription() + "用户";
        }
        public static void Show(CsrUser csrUser, List<SysRole> SysRoleList, List<ProductPermission> ProductPermissionList, EditorType editorType)
        {
            WinAddCsrUser win = new WinAddCsrUser(csrUser, SysRoleList, ProductPermissionList, editorType);
            win.ShowDialog();
            // DialogResult is nullable, and closing the window without setting it gives null,
            // which counts as false, so nothing is sent.
            if (win.DialogResult ?? false)
            {
                switch (editorType)
                {
                    case EditorType.Add:
                        HttpChannel.AddCsrUser(csrUser);
                        break;
                    case EditorType.Modify:
                        // The title argument passed to the callback is not used; the upload sends
                        // the csrUser object the dialog edited.
                        LoadingView.Show((title) =>
                       {
                           HttpChannel.UploadCsrUser(csrUser);
                       }, "正在修改", "WinAddCsrUser", 1, 5000);
                        break;
                }
            }
        }

        /// <summary>
        /// 粘贴网卡,硬盘等
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Modifiers must equal Control exactly, so Ctrl+Shift+V does not paste.
                if (e.Key == Key.V && e.KeyboardDevice.Modifiers == ModifierKeys.Control)
                {
                    var datagrid = sender as System.Windows.Controls.DataGrid;
                    if (datagrid == null)
                    {
                        return;
                    }
                    if (datagrid.SelectedItem == null)
                    {
                        return;
                    }
                    var copy = Clipboard.GetText();//粘贴的数据
                    if (copy.IsEmpty())
                    {
                        return;
                    }
                    // The text must look like "IP:[..]Mac:[..]..." with one key and bracketed
                    // value per part.
                    if (!copy.StartsWith("IP:["))
                    {
                        return;
                    }
                    var copyList = copy.Replace("\r\n", "").Replace("\r", "").Replace("\n", "").Replace(":[", "~").Split(']').Where(i => !i.IsEmpty()).ToDictionary(i => i.Split('~')[0].ToUpper(), i => i.Split('~')[1]);
                    foreach (var prop in datagrid.SelectedItem.GetType().GetProperties())
                    {
                        var info = prop;
                        if (copyList.ContainsKey(info.Name.ToUpper()))
                        {
                            // Matching is case-insensitive because both sides are uppercased, and
                            // each public property with a matching name receives the raw string
                            // value.
                            info.FastSetValue(datagrid.SelectedItem, copyList[info.Name.ToUpper()]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown as a toast, so the key handler never throws to
                // the caller.
                AppLog.ShellLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }
    }
}

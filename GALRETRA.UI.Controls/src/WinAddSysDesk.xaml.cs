/*
 * Edit dialog for a desk. It wraps the given SysDesk in a new WinAddSysDeskVM as data context and
 * builds the title from the editor type's description plus a fixed suffix.
 */
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinAddSysDesk.xaml 的交互逻辑
    /// </summary>
    public partial class WinAddSysDesk : WindowBase
    {
        public WinAddSysDesk(SysDesk sysDesk, EditorType editorType)
        {
            InitializeComponent();
            this.DataContext=new WinAddSysDeskVM(sysDesk);
            Title = editorType.GetDescription()+"柜台";
        }

    }
}

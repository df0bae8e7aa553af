/*
 * Holds the desk being edited in WinAddSysDesk. Save and Cancel take the window as their command
 * parameter and only set its DialogResult to true or false. The caller reads that result after
 * ShowDialog to decide whether to send the desk, and no validation happens here.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    class WinAddSysDeskVM:BaseViewModel
    {
        public WinAddSysDeskVM(SysDesk sysDesk)
        {
            this.SysDesk = sysDesk;
            SaveCommand = new RelayCommand<Window>(DoSaveCommand);
            CancelCommand = new RelayCommand<Window>(DoCancelCommand);

            // The choices come from Enums<DeskType>() once at construction and are never refreshed
            // afterwards.
            DeskTypeList = this.Enums<DeskType>().ToList();
        }

        public RelayCommand<Window> SaveCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }


        private SysDesk sysDesk;
        public SysDesk SysDesk
        {
            get { return sysDesk; }
            set { Set(() => SysDesk, ref sysDesk, value); }
        }

        public List<DeskType> DeskTypeList { get; set; } = new List<DeskType>();

        private void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoSaveCommand(Window obj)
        {
            obj.DialogResult = true;
        }



    }
}

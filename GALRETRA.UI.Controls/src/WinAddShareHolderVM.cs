/*
 * Backs the shareholder-account editor dialog with the record being edited, the option lists for
 * its choice fields and two commands that close the window. Both commands take the window as their
 * parameter and end the dialog by setting its DialogResult, which is what the window's static Show
 * returns. Save walks the record's properties by reflection and refuses to close while any
 * property marked with CheckAttribute is null or an empty string. Cancel always closes with a
 * false result.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Reflection;
using com.galretra.api;

namespace GALRETRA.UI.Controls
{
    internal class WinAddShareHolderVM : BaseViewModel
    {
        private CsrShareHolder csrShareHolder;
        private bool isAdd;
        private string title;

        public WinAddShareHolderVM(CsrShareHolder csrShareHolder, EditorType editorType)
        {
            // The title is the editor type's description with a fixed suffix appended, so each
            // editor type gets its own caption.
            this.Title = editorType.GetDescription() + "证券账户";
            this.IsAdd = editorType == EditorType.Add;
            this.CsrShareHolder = csrShareHolder;
            InitCommand();
            InitProperty();
        }

        public RelayCommand<Window> CancelCommand { get; set; }

        public CsrShareHolder CsrShareHolder
        {
            get { return csrShareHolder; }
            set { Set(() => CsrShareHolder, ref csrShareHolder, value); }
        }

        public IEnumerable<TRXMarket> DestinationList { get; set; }

        public IEnumerable<HoldeKind> HoldeKindList { get; set; }

        public IEnumerable<HolderRights> HolderRightsList { get; set; }

        public bool IsAdd
        {
            get { return isAdd; }
            set { Set(() => IsAdd, ref isAdd, value); }
        }

        public IEnumerable<MainFlag> MainFlagList { get; set; }

        public RelayCommand<Window> SaveCommand { get; set; }

        public string Title
        {
            get { return title; }
            set { Set(() => Title, ref title, value); }
        }

        private void DoCancel(Window obj)
        {
            obj.DialogResult = false;
        }

        private void DoSave(Window obj)
        {
            // Checking stops at the first marked property found empty in reflection order, so each
            // save attempt shows at most one message.
            foreach (var item in CsrShareHolder.GetType().GetProperties())
            {
                var attr = (CheckAttribute)Attribute.GetCustomAttribute(item, typeof(CheckAttribute));
                if (attr != null)
                {
                    var value = item.FastGetValue( CsrShareHolder);
                    if (value == null || value == String.Empty)
                    {
                        Toast.Show("请正确填写["+attr.Name+"]");
                        // Returning without setting DialogResult keeps the dialog open so the user
                        // can correct the field.
                        return;
                    }
                }
            }
            obj.DialogResult = true;
        }

        private void InitCommand()
        {
            SaveCommand = new RelayCommand<Window>(DoSave);
            CancelCommand = new RelayCommand<Window>(DoCancel);
        }

        private void InitProperty()
        {
            // Each list drops the enum member whose value is zero. The Where is deferred, so the
            // filter runs again every time a bound control enumerates the list.
            DestinationList = this.Enums<TRXMarket>().Where(i => i != 0);
            MainFlagList = this.Enums<MainFlag>().Where(i => i != 0);
            HoldeKindList = this.Enums<HoldeKind>().Where(i => i != 0);
            HolderRightsList = this.Enums<HolderRights>().Where(i => i != 0);
        }
    }
}

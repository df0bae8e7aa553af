/*
 * Backs the session rule editor. The rule's Content rows are added and removed in place, and Save
 * closes the window with true only after CheckData passes. Delete is enabled only while a row is
 * selected. The window comes in as the parameter of the Save and Cancel commands.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class UCTimeRuleEditorVM : BaseViewModel
    {
        #region 公共属性

        public RelayCommand AddCommand { get; set; }

        public RelayCommand<Window> CancelCommand { get; }

        public RelayCommand DeleteCommand { get; set; }

        public EX_SessionRule EX_SessionRule { get; set; }

        public bool IsAdd { get; set; }

        public RelayCommand<Window> SaveCommand { get; }

        public EX_SessionRule_Content SelectedItem { get; set; }

        public List<SessionRuleType> SessionRuleTypeList { get; set; }

        public List<SessionType> SessionTypeList { get; set; }

        #endregion

        #region 方法

        /// <summary>
        /// Checks in order for a name, at least one content row, no two rows with the same Type,
        /// and operations on every row; it returns the first failure's message, and null means
        /// valid.
        /// </summary>
        string CheckData()
        {
            if (EX_SessionRule.SessionRuleName.IsEmpty())
            {
                return "规则名称不能为空";
            }
            if (EX_SessionRule.Content.IsEmpty())
            {
                return "规则内容不能为空";
            }
            // Grouping by Type finds repeats: rows typed A, A, B give one group A with count 2, so
            // the message names A's description once.
            var result = from i in EX_SessionRule.Content
                         group i by i.Type;
            var duplicates = result.Where(i => i.Count() > 1);
            if (duplicates.Any())
            {
                return $"[类型] {string.Join("、", duplicates.Select(i => $"[{i.Key.GetDescription()}]").ToArray())} 重复";
            }
            foreach (var item in EX_SessionRule.Content)
            {
                if (item.Operations.IsEmpty())
                {
                    return "规则内容操作不能为空";
                }
            }
            return null;
        }

        void DoAddCommand()
        {
            // Adds a blank row that the user fills in through the view.
            EX_SessionRule.Content.Add(new EX_SessionRule_Content { });
        }

        void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        void DoDeleteCommand()
        {
            // The command can run only while SelectedItem is not null; the view's row selection
            // sets it.
            EX_SessionRule.Content.Remove(SelectedItem);
        }

        /// <summary>
        /// A failed check shows a toast and keeps the dialog open so the user can correct the rule.
        /// </summary>
        void DoSaveCommand(Window obj)
        {
            var checkResult = CheckData();
            if (!checkResult.IsEmpty())
            {
                Toast.Show(checkResult);
                return;
            }
            obj.DialogResult = true;
        }

        #endregion
        public UCTimeRuleEditorVM(EX_SessionRule item, EditorType editorType)
        {
            EX_SessionRule = item;
            SessionRuleTypeList = this.Enums<SessionRuleType>().ToList();
            SessionTypeList = this.Enums<SessionType>().ToList();

            AddCommand = new RelayCommand(DoAddCommand);
            DeleteCommand = new RelayCommand(DoDeleteCommand, () => SelectedItem != null);
            IsAdd = editorType == EditorType.Add;
            SaveCommand = new RelayCommand<Window>(DoSaveCommand);

            CancelCommand = new RelayCommand<Window>(DoCancelCommand);

        }
    }
}

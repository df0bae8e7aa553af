/*
 * Edits per-account safety rule configurations through UcSaftyConfigsEditor and sends each add,
 * change or delete through HttpChannel. The rows shown are those whose AccountID text contains
 * Filter. Refrush reloads them.
 */
using System;
using System.Linq;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Net;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UcSaftyConfigsVM : BaseDataViewModel<EX_SaftyConfigs>
    {
        public override Func<EX_SaftyConfigs, bool> Predicate => i => i.AccountID.ToString().Contains(Filter);

        public override void DoAdd(EX_SaftyConfigs item)
        {
            if (UcSaftyConfigsEditor.Show(item, EditorType.Add) == true)
            {
                // A duplicate AccountID shows a toast and reopens the editor on the same item,
                // repeating until the ID is unique or the user cancels.
                if (ItemsSource.Contains(i => i.AccountID == item.AccountID))
                {
                    Toast.Show($"[{item.AccountID}]已存在");
                    DoAdd(item);
                    return;
                }
                HttpChannel.AddSaftyConfigs(item);
            }
        }

        public override void DoDelete(EX_SaftyConfigs item)
        {
            // Nothing is sent unless the user answers Yes.
            if (MessageBoxEx.Show($"是否删除[{item.AccountID}]的[安全规则配置]?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk) == System.Windows.MessageBoxResult.Yes)
            {
                HttpChannel.DeleteSaftyConfigs(item);
            }
        }

        public override void DoUpdate(EX_SaftyConfigs item)
        {
            if (UcSaftyConfigsEditor.Show(item, EditorType.Modify) == true)
            {
                HttpChannel.UploadSaftyConfigs(item);
            }
        }

        public override void InitProperty()
        {
        }

        public override void Refrush()
        {
            base.Refrush();
            HttpChannel.GetSaftyConfigs("DataCoach", true);
        }
    }

}

/*
 * Lists session rules filtered by SessionRuleCode or SessionRuleName, and sends adds, edits and
 * deletes to HttpChannel once the user confirms. Unlike the stock and trade rule lists, DoAdd
 * makes no duplicate check before sending.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    internal class UCTimeRuleVM : BaseDataViewModel<EX_SessionRule>
    {
        /// <summary>
        /// The code is matched as text through ToString, together with the name.
        /// </summary>
        public override System.Func<EX_SessionRule, bool> Predicate => i => i.SessionRuleCode.ToString().Contains(Filter) || i.SessionRuleName.Contains(Filter);

        #region 公共方法

        public override void DoAdd(EX_SessionRule item)
        {
            if (UCTimeRuleEditor.Show(item, Structs.EditorType.Add).GetValueOrDefault())
            {
                HttpChannel.AddExSessionRule(item);
            }
        }

        public override void DoDelete(EX_SessionRule item)
        {
            if (MessageBoxEx.Show($"是否删除[{item.SessionRuleName}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExSessionRule(item);
            }
        }

        public override void DoUpdate(EX_SessionRule item)
        {
            if (UCTimeRuleEditor.Show(item, Structs.EditorType.Modify).GetValueOrDefault())
            {
                HttpChannel.UploadExSessionRule(item);
            }
        }

        public override void InitProperty()
        {

        }

        public override void Refrush()
        {
            base.Refrush();
            // After the base refresh, this requests every session rule, with no time bound.
            HttpChannel.GetExSessionRule("DataCoach");
        }


        #endregion
    }
}

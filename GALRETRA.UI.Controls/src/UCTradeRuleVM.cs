/*
 * Lists trading rules filtered by TradingRuleCode text or TradingRuleName. It sends adds, edits
 * and deletes to HttpChannel after the user confirms in the editor or in a yes/no box.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class UCTradeRuleVM : BaseDataViewModel<EX_TradingRule>
    {
        public override Func<EX_TradingRule, bool> Predicate => i => i.TradingRuleCode.ToString().Contains(Filter) || i.TradingRuleName.Contains(Filter);

        #region 公共方法

        public override void DoAdd(EX_TradingRule item)
        {
            if (UCTradeRuleEditor.Show(item, EditorType.Add).GetValueOrDefault())
            {
                // If the TradingRuleCode is already in ItemsSource, a message is shown and the
                // editor reopens on the same item; this repeats until the code is new or the user
                // cancels.
                if (ItemsSource.Contains(i => i.TradingRuleCode == item.TradingRuleCode))
                {
                    Toast.Show($"规则代码[{item.TradingRuleCode}]已存在");
                    DoAdd(item);
                    return;
                }
                HttpChannel.AddExTradingRule(item);
            }
        }

        public override void DoDelete(EX_TradingRule item)
        {
            if (MessageBoxEx.Show($"是否删除[{item.TradingRuleName}]?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {

                HttpChannel.DeleteExTradingRule(item);
            }
        }

        public override void DoUpdate(EX_TradingRule item)
        {
            // Edits go to UploadExTradingRule only on a true dialog result.
            if (UCTradeRuleEditor.Show(item, EditorType.Modify).GetValueOrDefault())
            {
                HttpChannel.UploadExTradingRule(item);
            }
        }

        public override void InitProperty()
        {

        }

        public override void Refrush()
        {
            base.Refrush();
            // After the base refresh, this requests all trading rules, with no time bound.
            HttpChannel.GetExTradingRule("DataCoach");
        }
        #endregion
    }
}

/*
 * Backs the trading rule editor. Tick rules are added to and removed from the rule's TickRules
 * list in place, and Save closes the window with true once the rule has a name.
 * SessionRuleTypeList holds the TradeRuleType values except UNKNOWN. Save and Cancel get the
 * window as their command parameter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using LiveCharts.Defaults;

namespace GALRETRA.UI.Controls
{
   public class UCTradeRuleEditorVM : BaseViewModel
    {
        #region 成员

        EX_TradingRule _EX_TradingRule;
        List<TradeRuleType> _SessionRuleTypeList;

        #endregion

        #region 公共属性

        public RelayCommand AddTickSizeCommand { get; set; }

        public RelayCommand<Window> CancelCommand { get; }

        public RelayCommand<TickRule> DeleteTickSizeCommand { get; set; }


        public EX_TradingRule EX_TradingRule
        {
            get { return _EX_TradingRule; }
            set { Set(() => EX_TradingRule, ref _EX_TradingRule, value); }
        }

        public bool IsAdd { get; set; }

        public RelayCommand<Window> SaveCommand { get; }

        public List<TradeRuleType> SessionRuleTypeList
        {
            get { return _SessionRuleTypeList; }
            set { Set(() => SessionRuleTypeList, ref _SessionRuleTypeList, value); }
        }

        #endregion


        #region 方法

        /// <summary>
        /// Only the name is required; TickRules is not checked here.
        /// </summary>
        string CheckData(EX_TradingRule item)
        {
            if (item.TradingRuleName.IsEmpty())
            {
                return "规则名称不能为空";
            }
            return null;
        }

        void DoAddTickSizeCommand()
        {
            EX_TradingRule.TickRules.Add(new TickRule());
        }

        void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        /// <summary>
        /// The row to remove arrives as the command parameter, so each row's delete action can pass
        /// its own TickRule.
        /// </summary>
        void DoDeleteTickSizeCommand(TickRule obj)
        {
            EX_TradingRule.TickRules.Remove(obj);
        }

        /// <summary>
        /// A failed check shows a toast and leaves the dialog open.
        /// </summary>
        void DoSaveCommand(Window obj)
        {
            var checkResult = CheckData(EX_TradingRule);
            if (!checkResult.IsEmpty())
            {
                Toast.Show(checkResult);
                return;
            }
            obj.DialogResult = true;
        }

        #endregion
        public UCTradeRuleEditorVM(EX_TradingRule tradingRule, EditorType editorType)
        {
            EX_TradingRule = tradingRule;
            // UNKNOWN is left out so it cannot be chosen as a rule type.
            SessionRuleTypeList = this.Enums<TradeRuleType>().Where(i => i != TradeRuleType.UNKNOWN).ToList();

            IsAdd = editorType == EditorType.Add;

            AddTickSizeCommand = new RelayCommand(DoAddTickSizeCommand);

            DeleteTickSizeCommand = new RelayCommand<TickRule>(DoDeleteTickSizeCommand);

            SaveCommand = new RelayCommand<Window>(DoSaveCommand);

            CancelCommand = new RelayCommand<Window>(DoCancelCommand);


        }
    }
}

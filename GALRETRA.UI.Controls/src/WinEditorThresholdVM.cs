/*
 * Backs the dialog for adding or editing one RuleThreshold. The constructor titles it from
 * editorType, holds the threshold, wires Save and Cancel, and then fills the compare-sign and
 * risk-action lists. Save closes with true only when CheckData returns null; otherwise a toast
 * shows the message.
 */
namespace GALRETRA.UI.Controls
{
    using CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    public class WinEditorThresholdVM : BaseViewModel
    {
        public WinEditorThresholdVM(RuleThreshold item, EditorType editorType)
        {
            Title = editorType.GetDescription() + "风控条件";
            RuleThreshold = item;
            InitCommand();
            InitProperty();
        }


        RuleThreshold ruleThreshold;
        public RuleThreshold RuleThreshold
        {
            get { return ruleThreshold; }
            set { Set(() => RuleThreshold, ref ruleThreshold, value); }
        }

        string title;
        public string Title
        {
            get { return title; }
            set { Set(() => Title, ref title, value); }
        }

        Visibility showNetAsset;
        public Visibility ShowNetAsset
        {
            get { return showNetAsset; }
            set { Set(() => ShowNetAsset, ref showNetAsset, value); }
        }

        /// <summary>
        /// Starts empty and is replaced by InitProperty during construction.
        /// </summary>
        public List<RuleCompareSign> RuleCompareSignList { get; set; } = new List<RuleCompareSign>();

        public List<RuleCompareSign> LeftRuleCompareSignList { get; set; } = new List<RuleCompareSign>();

        public List<RuleCompareSign> RightRuleCompareSignList { get; set; } = new List<RuleCompareSign>();

        public List<RiskAction> RiskActionList { get; set; } = new List<RiskAction>();

        public RelayCommand<Window> SaveCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }

        void InitCommand()
        {
            SaveCommand = new RelayCommand<Window>(DoSave);
            CancelCommand = new RelayCommand<Window>(DoCancel);
        }

       /// <summary>
       /// Only a missing NetValueRange is rejected; any other state of the threshold passes.
       /// </summary>
       string CheckData(RuleThreshold ruleThreshold)
        {
            if (ruleThreshold.NetValueRange == null)
            {
                return "净值范围不能为空";
            }



            return null;
        }

        void DoSave(Window obj)
        {
            string msg = CheckData(RuleThreshold);

            // On failure the window stays open so the entry can be corrected.
            if (msg != null)
            {
                Toast.Show(msg);
                return;
            }

            obj.DialogResult = true;
        }

        void DoCancel(Window obj)
        {

            obj.DialogResult = false;
        }

        /// <summary>
        /// The two side lists are subsets of the full sign list. The left list keeps GT and GE and
        /// the right list keeps LT and LE, so with all four signs present each side offers two
        /// choices.
        /// </summary>
        void InitProperty()
        {
            RuleCompareSignList = LinqExtend.Enums<RuleCompareSign>(this).ToList();

            LeftRuleCompareSignList = RuleCompareSignList.Where(i => i == RuleCompareSign.GT || i == RuleCompareSign.GE).ToList();

            RightRuleCompareSignList = RuleCompareSignList.Where(i => i == RuleCompareSign.LT || i == RuleCompareSign.LE).ToList();

            RiskActionList = LinqExtend.Enums<RiskAction>(this).ToList();
        }
    }
}

/*
 * Backs a dialog for picking one rule from the cached RskRule list, filtered by the text in
 * RskRuleTips. The RskRuleTips setter rebuilds RskRuleCollection from AllRskRuleList, so the
 * constructor must fill AllRskRuleList before setting the text. Save and Cancel close the window
 * through DialogResult, leaving the choice in SelectedRskRule.
 */
namespace GALRETRA.UI.Controls {
    using CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Windows;

    public class WinEditorJointMutexRuleVM : BaseViewModel
    {
        DispatcherObservableCollection<RskRule> rskRuleList;

        public List<RskRule> AllRskRuleList { get; set; }

        public DispatcherObservableCollection<RskRule> RskRuleCollection
        {
            get { return rskRuleList; }
            set { Set(() => RskRuleCollection, ref rskRuleList, value); }
        }

        RskRule selectedRskRule;
        public RskRule SelectedRskRule
        {
            get { return selectedRskRule; }
            set { Set(() => SelectedRskRule, ref selectedRskRule, value); }
        }
        string rskRuleTips;
        public string RskRuleTips
        {
            get
            {
                return rskRuleTips;

            }
            set
            {


                Set(() => RskRuleTips, ref rskRuleTips, value);



                // Empty text shows every rule. Otherwise only rules whose RuleName contains the
                // text as a case-sensitive substring remain. Both results are sorted by RuleID.
                // For example, the text "Pos" keeps rules named "Position A" and "MaxPos" but not
                // "pos limit".
                if (value.IsEmpty())
                {
                    RskRuleCollection = AllRskRuleList.OrderBy(i => i.RuleID).ToDispatcherObservableCollection();

                }
                else
                {

                    RskRuleCollection = AllRskRuleList.Where(i => i.RuleName.Contains(RskRuleTips)).OrderBy(i => i.RuleID).ToDispatcherObservableCollection();
                }

            }
        }

        string title;
        public string Title
        {
            get { return title; }
            set { Set(() => Title, ref title, value); }
        }

        public RelayCommand FilterCommand { get; set; }
        public RelayCommand<Window> SaveCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }

        /// <summary>
        /// Offers every cached rule but the one being edited; the rule linked so far starts selected.
        /// </summary>
        public WinEditorJointMutexRuleVM(RskRule currentRule, RskRule item, JointMutexType type)
        {
            Title = type.GetDescription();
            AllRskRuleList = DataCoach.Instance.GetDataList<RskRule>().Where(i => i.RuleID != currentRule.RuleID).ToList();
            // Setting the empty text builds the first, unfiltered collection, which the next line
            // searches. A linked rule that is not in that collection yields no selection.
            RskRuleTips = string.Empty;
            SelectedRskRule = item == null ? null : RskRuleCollection.FirstOrDefault(i => i.RuleID == item.RuleID);
            // Re-assigning the same text reruns the filter through the setter.
            FilterCommand = new RelayCommand(() => RskRuleTips = RskRuleTips);
            SaveCommand = new RelayCommand<Window>(win => win.DialogResult = true);
            CancelCommand = new RelayCommand<Window>(win => win.DialogResult = false);
        }




    }
}

/*
 * Edits the futures buy/sell rule, whose extra settings are a set of option trade types and one
 * futures contract type. They are stored in the rule's SpecialProperty as JSON under the keys
 * Sides and ContractType. InitProperty builds the trade-type checklist. InitModelToView checks its
 * items and picks the contract type from the saved JSON before calling the base load. ViewToModel
 * writes the checked items and the contract type after the base save.
 */
namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// 期货买卖控制
    /// </summary>
    public class WinIFRiskTypeVM : BaseFutureRiskTypeVM
    {

        FutureContractType selectedFutureContractType;

        List<FutureContractType> futureContractTypeList;

        public List<SelectorItem<OptionTradeType>> OptionTradeTypeList { get; set; } = new List<SelectorItem<OptionTradeType>>();

        public WinIFRiskTypeVM(RskRule rskRule, WindowBase win, RskRuleEditorType rskRuleEditorType) : base(rskRule, win, rskRuleEditorType)
        {
            Title = "期货买卖控制";
        }

        public override RuleSetType RuleSetType => RuleSetType.Normal;

        public FutureContractType SelectedFutureContractType
        {
            get
            {
                return selectedFutureContractType;
            }
            set
            {
                Set(() => SelectedFutureContractType, ref selectedFutureContractType, value);
            }
        }

        public List<FutureContractType> FutureContractTypeList
        {
            get
            {
                // The first read fills the list from the enum and selects its first value. Later
                // reads return the stored list, and the setter replaces it without touching the
                // selection.
                if (futureContractTypeList == null)
                {
                    FutureContractTypeList = this.Enums<FutureContractType>()
                        .ToList();
                    SelectedFutureContractType = FutureContractTypeList.FirstOrDefault();
                }
                return futureContractTypeList;
            }
            set
            {
                Set(() => FutureContractTypeList, ref futureContractTypeList, value);
            }
        }

        public override string CheckData(RskRule rskRule)
        {
            if (rskRule.RuleName.IsEmpty())
            {
                return "请输入[风控名称]";
            }

            if (rskRule.RskTemplate == null)
            {
                return "请输入[控制指标]";
            }

            return null;
        }

        public override void InitModelToView()
        {
            // With nothing saved, the first contract type is selected and no trade type is
            // checked.
            if (string.IsNullOrWhiteSpace(RskRule.SpecialProperty))
            {
                this.SelectedFutureContractType = this.FutureContractTypeList.FirstOrDefault();
                base.InitModelToView();
                return;
            }
            var jobj = RskRule.SpecialProperty.ToObject<Dictionary<string, object>>();
            if (jobj != null && jobj.Count > 0)
            {
                object sides;
                if (jobj.TryGetValue("Sides", out sides)&&sides!=null)
                {
                    // Sides arrives as a value inside an object dictionary, so it is turned back
                    // into text and parsed again as a string list. Each name checks the item of
                    // the same name, and names with no item are ignored. Items exist only after
                    // InitProperty has run, and a later InitProperty call rebuilds them unchecked.
                    var data = sides.ToString().ToObject<List<string>>();
                    foreach (var item in data)
                    {
                        var result = OptionTradeTypeList.FirstOrDefault(i => item == i.Content.ToString());
                        if(result!=null)
                        {
                            result.IsSelected = true;
                        }
                    }
                }

                object contractType;
                if (jobj.TryGetValue("ContractType", out contractType))
                {
                    FutureContractType result;
                    // Enum.TryParse also accepts numeric text. A number that parses but is not in
                    // the list makes FirstOrDefault return the enum's default value. Text that
                    // does not parse selects the first entry, and a missing key keeps the current
                    // selection.
                    if (Enum.TryParse<FutureContractType>(contractType.ToString(), out result))
                    {
                        this.SelectedFutureContractType = this.FutureContractTypeList.FirstOrDefault(x => x == result);
                    }
                    else
                    {
                        this.SelectedFutureContractType = this.FutureContractTypeList.FirstOrDefault();
                    }
                }
            }

            base.InitModelToView();
        }

        public override void InitProperty()
        {
            // UNKNOWN is left out, so it can never be checked or saved as a side.
            OptionTradeTypeList = this.Enums<OptionTradeType>().Where(i => i != OptionTradeType.UNKNOWN)
                .Select(i => new SelectorItem<OptionTradeType>()
                {
                    Content = i,
                    IsSelected = false,
                }).ToList();

            base.InitProperty();
        }

        public override void ViewToModel()
        {
            base.ViewToModel();

            var specialJson = new Dictionary<string, object>();

            var list = new List<string>();

            // Checked items are written by enum name in list order. An empty list is still saved
            // under Sides.
            foreach (var item in OptionTradeTypeList)
            {
                if (item.IsSelected)
                {
                    list.Add(item.Content.ToString());
                }
            }
            specialJson.Add("Sides",list);
            specialJson.Add("ContractType", SelectedFutureContractType);

            RskRule.SpecialProperty = specialJson.ToJson();
        }


    }
}

/*
 * Reacts to risk rules of the global type by turning each newly added rule's symbol sets into one
 * entry per symbol and sending them as one batch through Net.HttpChannel.AddRskSymbolSet. The rest
 * of the rule handling comes from BaseRiskControlVM. This class supplies the rule type, the
 * per-rule handler and a table from keys to window types.
 */
using GALRETRA.UI.Controls;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;

namespace GALRETRA.UI.Controls
{
    public class RiskControlGlobalVM : BaseRiskControlVM
    {
        public override RuleType RuleType
        {
            get { return RuleType.Global; }
        }

        /// <summary>
        /// Only additions of rules that carry symbol sets are handled; any other dataOp, including
        /// null, returns at once. Each set whose value type is Symbols yields one entry per option:
        /// white sets take symbols from OptionsOther, every other set type from Options. For
        /// example, two non-white symbol sets and three Options give six entries, all with the
        /// rule's CustomerID and RuleID.
        /// </summary>
        public override void OnSingleRskRule(RskRule obj, DataOp? dataOp)
        {
            if (obj.SymbolSets == null || obj.SymbolSets.Count == 0 || dataOp != DataOp.ADD)
                return;

            List<RskSymbolSet> list = new List<RskSymbolSet>();
            foreach (var r in obj.SymbolSets)
            {
                if (r.ValueType != RuleSetValueType.Symbols)
                    continue;

                if (r.SetType != RuleSetType.White)
                {
                    if (obj.Options != null && obj.Options.Count > 0)
                    {
                        foreach (var s in obj.Options)
                        {
                            RskSymbolSet rskSymbolSet = new RskSymbolSet()
                            {
                                CustomerID = obj.CustomerID,
                                RuleID = obj.RuleID,
                                SetType = r.SetType,
                                MdSymbol = s.MdSymbol
                            };
                            list.Add(rskSymbolSet);
                        }
                    }
                }
                else
                {
                    if (obj.OptionsOther != null && obj.OptionsOther.Count > 0)
                    {
                        foreach (var s in obj.OptionsOther)
                        {
                            RskSymbolSet rskSymbolSet = new RskSymbolSet()
                            {
                                CustomerID = obj.CustomerID,
                                RuleID = obj.RuleID,
                                SetType = r.SetType,
                                MdSymbol = s.MdSymbol
                            };
                            list.Add(rskSymbolSet);
                        }
                    }
                }
            }
            // Nothing is sent when no entry was built, so the batch call happens at most once per
            // rule.
            if (list.Count > 0)
                Net.HttpChannel.AddRskSymbolSet(list);
        }

        /// <summary>
        /// Maps the keys "E" and "M" to the window types WinRiskType_E and WinRiskType_M.
        /// </summary>
        public override Dictionary<string, Type> Types { get; } = new Dictionary<string, Type>()
        {
            { "E" , typeof(WinRiskType_E) },
            { "M" , typeof(WinRiskType_M) }
        };
    }
}

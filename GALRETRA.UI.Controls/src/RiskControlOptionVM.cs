/*
 * Turns a newly added option risk rule into per-symbol records and sends them together through
 * HttpChannel.AddRskSymbolSet. For each Symbols-valued set in the rule, OnSingleRskRule takes
 * symbols from Options or OptionsOther depending on whether the set is White, and Types pairs
 * string keys with types.
 */
namespace GALRETRA.UI.Controls
{
    using CSS;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using System;
    using System.Collections.Generic;
    using System.Windows;

    public class RiskControlOptionVM : BaseRiskControlVM
    {
        public override RuleType RuleType => RuleType.Option;

        /// <summary>
        /// Each qualifying symbol set is crossed with its source list, one record per option. For
        /// example, a White set with OptionsOther of 4 and a non-White set with Options of 1 give 5
        /// records. Repeated non-White sets repeat the Options entries.
        /// </summary>
        public override void OnSingleRskRule(RskRule obj, DataOp? dataOp)
        {
            // A non-ADD or null dataOp, or missing symbol sets, ends the call before anything is
            // built.
            if (obj.SymbolSets == null || obj.SymbolSets.Count == 0 || dataOp != DataOp.ADD)
                return;

            List<RskSymbolSet> addRskSymbolSets = new List<RskSymbolSet>();
            foreach (SymbolSet symbolSet in obj.SymbolSets)
            {
                // Symbol sets with another value type are ignored here.
                if (symbolSet.ValueType == RuleSetValueType.Symbols)
                {
                    // The White set type selects OptionsOther; every other set type selects
                    // Options. A null or empty list contributes nothing.
                    if (symbolSet.SetType != RuleSetType.White)
                    {
                        if (obj.Options != null && obj.Options.Count > 0)
                        {
                            foreach (var option in obj.Options)
                            {
                                RskSymbolSet rskNewSymbolSet = new RskSymbolSet()
                                {
                                    CustomerID = obj.CustomerID,
                                    RuleID = obj.RuleID,
                                    SetType = symbolSet.SetType,
                                    MdSymbol = option.MdSymbol,
                                };
                                addRskSymbolSets.Add(rskNewSymbolSet);
                            }
                        }
                    }
                    else
                    {
                        if (obj.OptionsOther != null && obj.OptionsOther.Count > 0)
                        {
                            foreach (var option in obj.OptionsOther)
                            {
                                RskSymbolSet rskNewSymbolSet = new RskSymbolSet()
                                {
                                    CustomerID = obj.CustomerID,
                                    RuleID = obj.RuleID,
                                    SetType = symbolSet.SetType,
                                    MdSymbol = option.MdSymbol,
                                };
                                addRskSymbolSets.Add(rskNewSymbolSet);
                            }
                        }
                    }
                }
            }

            // Nothing is sent when the batch is empty.
            if (addRskSymbolSets.Count > 0)
            {
                HttpChannel.AddRskSymbolSet(addRskSymbolSets);
            }
        }


        /// <summary>
        /// Per-instance table from string keys to types, overriding the base member.
        /// </summary>
        public override Dictionary<string, Type> Types { get; } = new Dictionary<string, System.Type>()
        {
            {"AO", typeof(WinRiskType_AO)},
            {"BO", typeof(WinRiskType_BO)},
            {"CO", typeof(WinRiskType_CO)},
            {"FO", typeof(WinRiskType_FO)},
            {"GO", typeof(WinRiskType_GO)},
            {"HO", typeof(WinRiskType_HO)},
            {"IO", typeof(WinRiskType_IO)},
            {"JO", typeof(WinRiskType_JO)},
            {"SO", typeof(WinRiskType_SO)},
        };
    }
}

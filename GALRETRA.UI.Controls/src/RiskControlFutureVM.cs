/*
 * Turns a newly added future risk rule into per-symbol records and sends them in one batch through
 * HttpChannel.AddRskSymbolSet. OnSingleRskRule reads each of the rule's SymbolSets to decide
 * whether its symbols come from Futures or FuturesOther, and Types pairs string keys with types.
 */
namespace GALRETRA.UI.Controls
{
    using CSS;
    using GALRETRA.UI.Net;
    using GALRETRA.UI.Structs;
    using System;
    using System.Collections.Generic;
    using System.Windows;

    public class RiskControlFutureVM : BaseRiskControlVM
    {
        public override RuleType RuleType => RuleType.Future;

        /// <summary>
        /// Builds one RskSymbolSet for each pairing of a symbol set with a future. For example, one
        /// non-White Symbols set and one White set, with 3 Futures and 2 FuturesOther, yield 3 + 2
        /// = 5 records in a single call. Two non-White sets would list each of the 3 futures twice,
        /// once per set.
        /// </summary>
        public override void OnSingleRskRule(RskRule obj, DataOp? dataOp)
        {
            // Only ADD operations are handled. Updates, deletes and a null dataOp send nothing,
            // and so does a rule with no symbol sets.
            if (obj.SymbolSets == null || obj.SymbolSets.Count == 0 || dataOp != DataOp.ADD)
                return;

            List<RskSymbolSet> addRskSymbolSets = new List<RskSymbolSet>();
            foreach (SymbolSet symbolSet in obj.SymbolSets)
            {
                // Sets of any other value type contribute no records.
                if (symbolSet.ValueType == RuleSetValueType.Symbols)
                {
                    // Non-White sets draw from Futures and White sets draw from FuturesOther. A
                    // null or empty source list adds nothing for that set.
                    if (symbolSet.SetType != RuleSetType.White)
                    {
                        if (obj.Futures != null && obj.Futures.Count > 0)
                        {
                            foreach (var future in obj.Futures)
                            {
                                RskSymbolSet rskNewSymbolSet = new RskSymbolSet()
                                {
                                    CustomerID = obj.CustomerID,
                                    RuleID = obj.RuleID,
                                    SetType = symbolSet.SetType,
                                    MdSymbol = future.MdSymbol,
                                };
                                addRskSymbolSets.Add(rskNewSymbolSet);
                            }
                        }
                    }
                    else
                    {
                        if (obj.FuturesOther != null && obj.FuturesOther.Count > 0)
                        {
                            foreach (var future in obj.FuturesOther)
                            {
                                RskSymbolSet rskNewSymbolSet = new RskSymbolSet()
                                {
                                    CustomerID = obj.CustomerID,
                                    RuleID = obj.RuleID,
                                    SetType = symbolSet.SetType,
                                    MdSymbol = future.MdSymbol,
                                };
                                addRskSymbolSets.Add(rskNewSymbolSet);
                            }
                        }
                    }
                }
            }

            // The HTTP call is skipped when no record was built.
            if (addRskSymbolSets.Count > 0)
            {
                HttpChannel.AddRskSymbolSet(addRskSymbolSets);
            }
        }

        /// <summary>
        /// Built once per instance as a table from short string keys to types, overriding the base
        /// member.
        /// </summary>
        public override Dictionary<string, Type> Types { get; } = new Dictionary<string, Type>()
        {
            {"AF", typeof(WinRiskType_AF)},
            {"BF", typeof(WinRiskType_BF)},
            {"CF", typeof(WinRiskType_CF)},
            {"EF", typeof(WinRiskType_EF)},
            {"FF", typeof(WinRiskType_FF)},
            {"GF", typeof(WinRiskType_GF)},
            {"HF", typeof(WinRiskType_HF)},
            {"IF", typeof(WinRiskType_IF)},
            {"JF", typeof(WinRiskType_JF)},
            {"SF", typeof(WinRiskType_SF)},
            {"NF", typeof(WinRiskType_NF)},
        };
    }
}

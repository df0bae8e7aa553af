/*
 * Turns a newly added security risk rule into per-symbol records and posts them in one batch via
 * HttpChannel.AddRskSymbolSet. OnSingleRskRule walks the rule's Symbols-valued sets and takes
 * symbols from Stocks or StocksOther according to whether each set is White, while Types pairs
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

    public class RiskControlSecurityVM : BaseRiskControlVM
    {
        public override RuleType RuleType => RuleType.Security;

        /// <summary>
        /// Produces one record per symbol set and stock pairing. For example, two non-White sets
        /// and 3 Stocks give 6 records, the same 3 symbols under each set, while a White set with
        /// empty StocksOther gives none.
        /// </summary>
        public override void OnSingleRskRule(RskRule obj, DataOp? dataOp)
        {
            // Only additions with at least one symbol set go further. A null dataOp also returns
            // here.
            if (obj.SymbolSets == null || obj.SymbolSets.Count == 0 || dataOp != DataOp.ADD)
                return;

            List<RskSymbolSet> addRskSymbolSets = new List<RskSymbolSet>();
            foreach (SymbolSet symbolSet in obj.SymbolSets)
            {
                // Sets with any other value type add no records.
                if (symbolSet.ValueType == RuleSetValueType.Symbols)
                {
                    // White sets take StocksOther, and every other set type takes Stocks. A null
                    // or empty list is skipped.
                    if (symbolSet.SetType != RuleSetType.White)
                    {
                        if (obj.Stocks != null && obj.Stocks.Count > 0)
                        {
                            foreach (var stock in obj.Stocks)
                            {
                                RskSymbolSet rskNewSymbolSet = new RskSymbolSet()
                                {
                                    CustomerID = obj.CustomerID,
                                    RuleID = obj.RuleID,
                                    SetType = symbolSet.SetType,
                                    MdSymbol = stock.MdSymbol,
                                };
                                addRskSymbolSets.Add(rskNewSymbolSet);
                            }
                        }
                    }
                    else
                    {
                        if (obj.StocksOther != null && obj.StocksOther.Count > 0)
                        {
                            foreach (var stock in obj.StocksOther)
                            {
                                RskSymbolSet rskNewSymbolSet = new RskSymbolSet()
                                {
                                    CustomerID = obj.CustomerID,
                                    RuleID = obj.RuleID,
                                    SetType = symbolSet.SetType,
                                    MdSymbol = stock.MdSymbol,
                                };
                                addRskSymbolSets.Add(rskNewSymbolSet);
                            }
                        }
                    }
                }
            }

            // No request is made for an empty batch.
            if (addRskSymbolSets.Count > 0)
            {
                HttpChannel.AddRskSymbolSet(addRskSymbolSets);
            }
        }

        /// <summary>
        /// Per-instance table from string keys to types, overriding the base member.
        /// </summary>
        public override Dictionary<string, Type> Types { get; } = new Dictionary<string, Type>()
        {
            {"A", typeof(WinRiskType_A)},
            {"B", typeof(WinRiskType_B)},
            {"C", typeof(WinRiskType_C)},
            {"F", typeof(WinRiskType_F)},
            {"G", typeof(WinRiskType_G)},
            {"H", typeof(WinRiskType_H)},
            {"I", typeof(WinRiskType_I)},
            {"J", typeof(WinRiskType_J)},
            {"S", typeof(WinRiskType_S)},
        };
    }
}

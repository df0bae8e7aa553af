/*
 * Carries extended figures for one stock, identified by MdSymbol, Exchange and Symbol, with sync
 * and update times, turnover, market value and related fields; every member is an automatic
 * property with no logic or checks.
 */
using System;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class EX_Stock_Extend
    {
        public string MdSymbol { get; set; }

        public Exchange Exchange { get; set; }

        public string Symbol { get; set; }

        public DateTime SyncTime { get; set; }

        public DateTime UpdateTime { get; set; }

        public double TurnoverValuePerDayR12M { get; set; }

        public double TotalMV { get; set; }

        public int BdcRemainingVolume { get; set; }

        public string UlMdSymbol { get; set; }

        public double ConvertPremiumRate { get; set; }

        public bool IsHSIndexComponentStock { get; set; }

        public string UlCompcrDesc { get; set; }
    }
}

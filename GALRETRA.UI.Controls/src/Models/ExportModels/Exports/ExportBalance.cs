/*
 * Turns the per-trade-unit fund records held by DataCoach into flat export rows and returns them
 * in a dictionary. The parameterless constructor gives an instance on which Export can be called.
 * The other constructor copies one balance record into a row and looks up the account name. Each
 * property's Export attribute supplies its column header. Export builds one row per record and
 * keys the rows either by trade unit or all under key 0.
 */
using GALRETRA.UI.Controls.Models.ExportModels.Converters;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls.Models.ExportModels.Exports
{
    [Export("交易单元资金")]
    class ExportBalance : BaseExport<ExportBalance>
    {
        public ExportBalance()
        {
        }
        public ExportBalance(com.galretra.api.TRXBalance balance)
        {
            this.TradeUnit = balance.TradeUnit;
            // Looks up the account by trade unit; the null-conditional leaves ShortName null when
            // no account is found.
            this.ShortName = DataCoach.Instance.GetAccount(balance.TradeUnit)?.AccountName;
            this.InitialBalance = balance.InitialBalance;
            this.AvailableBalance = balance.AvailableBalance;
            this.FrozenBalance = balance.FrozenBalance;
            // Margin comes only from the extended balance type, so each record passed in must be a
            // TRXBalanceEx at runtime or the explicit cast throws InvalidCastException.
            this.Margin = ((com.galretra.api.TRXBalanceEx)balance).CurrentMargin;
            this.HKAvailableBalance = balance.HKAvailableBalance;
            this.MarketValue = balance.MarketValue;
            this.TotalAsset = balance.TotalAsset;
            this.WithdrawableBalance = balance.WithdrawableBalance;
            this.AvailableMargin = balance.AvailableMargin;
            this.NormalBorrowingCash = balance.NormalBorrowingCash;
            this.SpecialBorrowingCash = balance.SpecialBorrowingCash;
            this.NetAsset = balance.NetAsset;
        }

        [Export("交易单元")]
        public int TradeUnit { get; }

        [Export("名称")]
        public string ShortName { get; }

        [Export("日初资金")]
        public double InitialBalance { get; }

        [Export("可用资金")]
        public double AvailableBalance { get; }

        [Export("冻结资金")]
        public double FrozenBalance { get; }

        [Export("保证金")]
        public double Margin { get; }

        [Export("港股可用资金")]
        public double HKAvailableBalance { get; }

        [Export("证券市值")]
        public double MarketValue { get; }

        [Export("总资产")]
        public double TotalAsset { get; }

        [Export("可取资金")]
        public double WithdrawableBalance { get; }

        [Export("可用保证金")]
        public double AvailableMargin { get; }

        [Export("普通头寸可融资金")]
        public double NormalBorrowingCash { get; }

        [Export("专项头寸可融资金")]
        public double SpecialBorrowingCash { get; }

        [Export("净资产")]
        public double NetAsset { get; }

        /// <summary>
        /// Reads the current balance list on each call, so rows reflect whatever DataCoach holds at
        /// that moment.
        /// </summary>
        public override Dictionary<int, List<ExportBalance> > Export(bool isGroupbyUnit)
        {
            // Grouped output keys by TradeUnit, e.g. records for units 101, 101, 205 give {101:
            // two rows, 205: one row}. Ungrouped output puts every row under key 0. An empty
            // source produces no groups, so the dictionary is empty rather than holding an empty
            // key-0 list.
            if (isGroupbyUnit)
            {
                return DataCoach.Instance.GetDataList<com.galretra.api.TRXBalance>().Select(i => new ExportBalance(i)).GroupBy(i => i.TradeUnit).ToDictionary(i => i.Key, i => i.ToList());
            }
            else
            {
                return DataCoach.Instance.GetDataList<com.galretra.api.TRXBalance>().Select(i => new ExportBalance(i)).GroupBy(i => 0).ToDictionary(i => i.Key, i => i.ToList());
            }
        }
    }
}

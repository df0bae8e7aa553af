/*
 * Mirrors a trading position as bindable properties, copying values out of a TRXPositionEx and
 * adding derived cost prices and market value. Set(TRXPositionEx) copies the fields, resolves
 * Security through DataCoach, then recomputes the cost prices and market value. That order matters
 * because both calculations read Security for the contract multiplier. Most setters skip
 * notification when the value is unchanged, with doubles compared within 0.00001, but several
 * always raise. GetKey builds the key from this wrapper and the static GetTRXPositionKey builds it
 * from a raw TRXPosition, both in the same format.
 */
using System;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Linq.Expressions;
using System.Windows;

namespace GALRETRA.UI.Framework {

    public class TRXPositionExt : BaseViewModel {
        private long availableQty;
        private TRXCallOrPut callOrPut;
        private double closeProfit;
        private long closeQty;
        private long combinationUsedQty;
        private double commission;
        private double costPrice;
        private long currentQty;
        private double dutyUsedMargin;
        private double dynamicMargin;
        private double exercisePnl;
        private double exerciseProfitRatio;
        private double frozenCash;
        private double frozenMargin;
        private long frozenQty;
        private TRXHedgeFlag hedgeFlag;
        private double lastPrice;
        private long longFrozen;
        private double margin;
        private double marginRate;
        private TRXMarket market;
        private double marketValue;
        private double openCost;
        private double openCostPrice;
        private long openQty;
        private TRXOptionPositionType optionPositionType;
        private string optionSymbol;
        private double positionCost;
        /// <summary>
        /// Backs PositionCostPrice.
        /// </summary>
        private double positionCostPirce;
        private double positionProfit;
        private double profitAndLoss;
        private object security;
        private long shortFrozen;
        private TRXSide side;
        private double staticMargin;
        private string symbol;
        private long todayAvailableQty;
        private long todayQty;
        private int tradeUnit;
        /// <summary>
        /// Backs SecurityType.
        /// </summary>
        private TRXPositionExtEnum type;
        private long yesterdayAvailableQty;
        private long yesterdayQty;

        /// <summary>
        /// Leaves every value at its default until Set is called.
        /// </summary>
        public TRXPositionExt() { }

        /// <summary>
        /// Copies values only when position is a TRXPositionEx; any other TRXPosition leaves the
        /// defaults.
        /// </summary>
        public TRXPositionExt(TRXPosition position) {
            Set(position);
        }

        /// <summary>
        /// Whole-number, enum and string setters return early when the new value equals the stored
        /// one, so an identical update raises nothing.
        /// </summary>
        public long AvailableQty {
            get { return availableQty; }
            set {
                if (availableQty == value) {
                    return;
                }
                availableQty = value;
                RaisePropertyChanged("AvailableQty");
            }
        }

        /// <summary>
        /// CallOrPut, CloseQty, CombinationUsedQty, DutyUsedMargin, DynamicMargin, StaticMargin,
        /// ExercisePnl, ExerciseProfitRatio, OpenQty and OptionPositionType store the value and
        /// raise on every assignment, equal or not.
        /// </summary>
        public TRXCallOrPut CallOrPut {
            get { return callOrPut; }
            set {
                callOrPut = value;
                RaisePropertyChanged("CallOrPut");
            }
        }

        /// <summary>
        /// Doubles differing by less than 0.00001 count as unchanged. Moving from 1.000000 to
        /// 1.000005 keeps 1.000000 and raises nothing, while 1.00002 is stored and raised.
        /// </summary>
        public double CloseProfit {
            get { return closeProfit; }
            set {
                if (Math.Abs(closeProfit - value) < 0.00001) {
                    return;
                }
                closeProfit = value;
                RaisePropertyChanged("CloseProfit");
            }
        }

        public long CloseQty {
            get { return closeQty; }
            set {
                closeQty = value;
                RaisePropertyChanged("CloseQty");
            }
        }

        public long CombinationUsedQty {
            get { return combinationUsedQty; }
            set {
                combinationUsedQty = value;
                RaisePropertyChanged("CombinationUsedQty");
            }
        }

        public double Commission {
            get { return commission; }
            set {
                if (Math.Abs(commission - value) < 0.00001) {
                    return;
                }
                commission = value;
                RaisePropertyChanged("Commission");
            }
        }

        public double CostPrice {
            get { return costPrice; }
            set {
                if (Math.Abs(costPrice - value) < 0.00001) {
                    return;
                }
                costPrice = value;
                RaisePropertyChanged("CostPrice");
            }
        }

        /// <summary>
        /// Changing CurrentQty or LastPrice directly leaves MarketValue and the cost prices as they
        /// were. Only Set recomputes both; CalCostPirce can also be called on its own.
        /// </summary>
        public long CurrentQty {
            get { return currentQty; }
            set {
                if (currentQty == value) {
                    return;
                }
                currentQty = value;
                RaisePropertyChanged("CurrentQty");
            }
        }

        public double DutyUsedMargin {
            get { return dutyUsedMargin; }
            set {
                dutyUsedMargin = value;
                RaisePropertyChanged("DutyUsedMargin");
            }
        }

        public double DynamicMargin {
            get { return dynamicMargin; }
            set {
                dynamicMargin = value;
                RaisePropertyChanged("DynamicMargin");
            }
        }

        public double ExercisePnl {
            get { return exercisePnl; }
            set {
                exercisePnl = value;
                RaisePropertyChanged("ExercisePnl");
            }
        }

        public double ExerciseProfitRatio {
            get { return exerciseProfitRatio; }
            set {
                exerciseProfitRatio = value;
                RaisePropertyChanged("ExerciseProfitRatio");
            }
        }

        /// <summary>
        /// Uses &lt;=, so a gap of exactly 0.00001 is also dropped. FrozenMargin, Margin,
        /// MarginRate, OpenCostPrice, PositionCostPrice, PositionProfit and ProfitAndLoss use the
        /// same form.
        /// </summary>
        public double FrozenCash {
            get { return frozenCash; }
            set {
                if (Math.Abs(frozenCash - value) <= 0.00001) {
                    return;
                }
                frozenCash = value;
                RaisePropertyChanged("FrozenCash");
            }
        }

        public double FrozenMargin {
            get { return frozenMargin; }
            set {
                if (Math.Abs(frozenMargin - value) <= 0.00001) {
                    return;
                }
                frozenMargin = value;
                RaisePropertyChanged("FrozenMargin");
            }
        }

        public long FrozenQty {
            get { return frozenQty; }
            set {
                if (frozenQty == value) {
                    return;
                }
                frozenQty = value;
                RaisePropertyChanged("FrozenQty");
            }
        }

        /// <summary>
        /// TradeUnit, an underscore, then MdSymbol: TradeUnit 3, Symbol ABC and market name M give
        /// 3_ABC.M. Changes to its inputs raise no GetKey notification.
        /// </summary>
        public string GetKey {
            get {
                return TradeUnit.ToString() + "_" +
                    MdSymbol;
            }
        }

        public TRXHedgeFlag HedgeFlag {
            get { return hedgeFlag; }
            set {
                if (hedgeFlag == value) {
                    return;
                }
                hedgeFlag = value;
                RaisePropertyChanged("HedgeFlag");
            }
        }

        public double LastPrice {
            get { return lastPrice; }
            set {
                if (Math.Abs(lastPrice - value) < 0.00001) {
                    return;
                }
                lastPrice = value;
                RaisePropertyChanged("LastPrice");
            }
        }

        public long LongFrozen {
            get {
                return longFrozen;
            }
            set {
                if (longFrozen == value) {
                    return;
                }
                longFrozen = value;
                RaisePropertyChanged("LongFrozen");
            }
        }

        public double Margin {
            get { return margin; }
            set {
                if (Math.Abs(margin - value) <= 0.00001) {
                    return;
                }
                margin = value;
                RaisePropertyChanged("Margin");
            }
        }

        public double MarginRate {
            get { return marginRate; }
            set {
                if (Math.Abs(marginRate - value) <= 0.00001) {
                    return;
                }
                marginRate = value;
                RaisePropertyChanged("MarginRate");
            }
        }

        public TRXMarket Market {
            get { return market; }
            set {
                if (market == value) {
                    return;
                }
                market = value;
                RaisePropertyChanged("Market");
            }
        }

        public double MarketValue {
            get { return marketValue; }
            set {
                if (Math.Abs(marketValue - value) < 0.00001) {
                    return;
                }
                marketValue = value;
                RaisePropertyChanged("MarketValue");
            }
        }

        /// <summary>
        /// Symbol, a dot and the market name from GetMarketName; a null Symbol leaves just the dot
        /// and market name. SetSecurity and GetMdSymbol build the same text.
        /// </summary>
        public string MdSymbol {
            get {
                return Symbol + "." + Market.GetMarketName();
            }
        }

        public double OpenCost {
            get { return openCost; }
            set {
                if (Math.Abs(openCost - value) < 0.00001) {
                    return;
                }
                openCost = value;
                RaisePropertyChanged("OpenCost");
            }
        }

        public double OpenCostPrice {
            get { return openCostPrice; }
            set {
                if (Math.Abs(openCostPrice - value) <= 0.00001) {
                    return;
                }
                openCostPrice = value;
                RaisePropertyChanged("OpenCostPrice");
            }
        }

        public long OpenQty {
            get {
                return openQty;
            }
            set {
                openQty = value;
                RaisePropertyChanged("OpenQty");
            }
        }

        public TRXOptionPositionType OptionPositionType {
            get { return optionPositionType; }
            set {
                optionPositionType = value;
                RaisePropertyChanged("OptionPositionType");
            }
        }

        /// <summary>
        /// String == compares text, so assigning equal text raises nothing.
        /// </summary>
        public string OptionSymbol {
            get { return optionSymbol; }
            set {
                if (optionSymbol == value) {
                    return;
                }
                optionSymbol = value;
                RaisePropertyChanged("OptionSymbol");
            }
        }

        public double PositionCost {
            get { return positionCost; }
            set {
                if (Math.Abs(positionCost - value) < 0.00001) {
                    return;
                }
                positionCost = value;
                RaisePropertyChanged("PositionCost");
            }
        }

        public double PositionCostPrice {
            get { return positionCostPirce; }
            set {
                if (Math.Abs(positionCostPirce - value) <= 0.00001) {
                    return;
                }
                positionCostPirce = value;
                RaisePropertyChanged("PositionCostPrice");
            }
        }

        public double PositionProfit {
            get { return positionProfit; }
            set {
                if (Math.Abs(positionProfit - value) <= 0.00001) {
                    return;
                }
                positionProfit = value;
                RaisePropertyChanged("PositionProfit");
            }
        }

        public double ProfitAndLoss {
            get { return profitAndLoss; }
            set {
                if (Math.Abs(profitAndLoss - value) <= 0.00001) {
                    return;
                }
                profitAndLoss = value;
                RaisePropertyChanged("ProfitAndLoss");
            }
        }

        /// <summary>
        /// object == compares references, so a different object with equal content still counts as
        /// a change and raises.
        /// </summary>
        public object Security {
            get {
                return security;
            }
            set {
                if (security == value) {
                    return;
                }
                security = value;
                RaisePropertyChanged("Security");
            }
        }

        /// <summary>
        /// Set writes STOCK here whichever kind of security SetSecurity finds afterwards.
        /// </summary>
        public TRXPositionExtEnum SecurityType {
            get { return type; }
            set {
                if (type == value) {
                    return;
                }
                type = value;
                RaisePropertyChanged("SecurityType");
            }
        }

        public long ShortFrozen {
            get {
                return shortFrozen;
            }
            set {
                if (shortFrozen == value) {
                    return;
                }
                shortFrozen = value;
                RaisePropertyChanged("ShortFrozen");
            }
        }

        public double StaticMargin {
            get { return staticMargin; }
            set {
                staticMargin = value;
                RaisePropertyChanged("StaticMargin");
            }
        }

        public string Symbol {
            get { return symbol; }
            set {
                if (symbol == value) {
                    return;
                }
                symbol = value;
                RaisePropertyChanged("Symbol");
            }
        }

        public long TodayAvailableQty {
            get { return todayAvailableQty; }
            set {
                if (todayAvailableQty == value) {
                    return;
                }
                todayAvailableQty = value;
                RaisePropertyChanged("TodayAvailableQty");
            }
        }

        public long TodayQty {
            get { return todayQty; }
            set {
                if (todayQty == value) {
                    return;
                }
                todayQty = value;
                RaisePropertyChanged("TodayQty");
            }
        }

        public int TradeUnit {
            get { return tradeUnit; }
            set {
                if (tradeUnit == value) {
                    return;
                }
                tradeUnit = value;
                RaisePropertyChanged("TradeUnit");
            }
        }

        public TRXSide TRXSide {
            get { return side; }
            set {
                if (side == value) {
                    return;
                }
                side = value;
                RaisePropertyChanged("TRXSide");
            }
        }

        public long YesterdayAvailableQty {
            get {
                return yesterdayAvailableQty;
            }
            set {
                if (yesterdayAvailableQty == value) {
                    return;
                }
                yesterdayAvailableQty = value;
                RaisePropertyChanged("YesterdayAvailableQty");
            }
        }

        public long YesterdayQty {
            get { return yesterdayQty; }
            set {
                if (yesterdayQty == value) {
                    return;
                }
                yesterdayQty = value;
                RaisePropertyChanged("YesterdayQty");
            }
        }

        /// <summary>
        /// Empty string for null; otherwise the same text MdSymbol builds.
        /// </summary>
        public static string GetMdSymbol(TRXPosition position) {
            if (position == null) {
                return string.Empty;
            }
            string mdSymbol = position.Symbol + "." + position.Market.GetMarketName();

            return mdSymbol;
        }


        /// <summary>
        /// Key for a raw position in the GetKey format. Null gives an empty string, not an
        /// underscore key.
        /// </summary>
        public static string GetTRXPositionKey(TRXPosition position) {
            if (position == null) {
                return string.Empty;
            }

            return position.TradeUnit.ToString() + "_" +
                GetMdSymbol(position);
        }

        /// <summary>
        /// Divides each cost by contract multiplier and quantity: PositionCost 300000,
        /// ContactMultiplier 300 and CurrentQty 2 give 500. A non-EX_Future Security, a zero
        /// multiplier or a zero quantity sets both prices to 0 and skips the division. Reads
        /// Security, so SetSecurity must have run.
        /// </summary>
        public void CalCostPirce() {
            var eX_Future = Security as EX_Future;
            if (eX_Future == null || eX_Future.ContactMultiplier == 0 || CurrentQty == 0) {
                PositionCostPrice = 0;
                OpenCostPrice = 0;
                return;
            }

            PositionCostPrice = PositionCost / eX_Future.ContactMultiplier / CurrentQty;
            OpenCostPrice = OpenCost / eX_Future.ContactMultiplier / CurrentQty;
        }

        /// <summary>
        /// The as cast turns null or a non-Ex position into a silent no-op.
        /// </summary>
        public void Set(TRXPosition position) {
            var positionEx = position as TRXPositionEx;
            if (positionEx != null) {
                Set(positionEx);
            }
        }

        /// <summary>
        /// position must not be null, since the first member access would throw. Values pass
        /// through the properties, so only the changed ones notify.
        /// </summary>
        public void Set(TRXPositionEx position) {
            this.AvailableQty = position.AvailableQty;
            this.CostPrice = position.CostPrice;
            // CurrentQty takes the position's LatestQty.
            this.CurrentQty = position.LatestQty;
            this.FrozenQty = position.FrozenQty;
            this.HedgeFlag = position.HedgeFlag;
            this.LastPrice = position.LastPrice;
            this.Margin = position.Margin;
            this.Market = position.Market;
            this.MarketValue = position.MarketValue;
            this.ProfitAndLoss = position.ProfitAndLoss;
            this.TradeUnit = position.TradeUnit;
            this.TRXSide = position.Side;
            this.YesterdayQty = position.YesterdayQty;
            this.SecurityType = TRXPositionExtEnum.STOCK;

            this.Symbol = position.Symbol;
            this.Market = position.Market;

            this.MarginRate = position.MarginRate;
            this.LongFrozen = position.LongFrozen;
            this.ShortFrozen = position.ShortFrozen;
            PositionCost = position.PositionCost;
            FrozenMargin = position.FrozenMargin;
            FrozenCash = position.FrozenCash;
            CloseProfit = position.CloseProfit;
            PositionProfit = position.PositionProfit;
            Commission = position.Commission;
            OpenCost = position.OpenCost;
            // Writes the field rather than the property, so no OptionPositionType notification is
            // raised here.
            this.optionPositionType = position.OptionPositionType;
            CallOrPut = position.CallOrPut;
            this.CombinationUsedQty = position.CombinationUsedQty;
            this.DynamicMargin = position.DynamicMargin;
            this.StaticMargin = position.StaticMargin;
            // Cast to long to fit the OpenQty and CloseQty properties.
            this.OpenQty = (long)position.OpenQty;
            this.CloseQty = (long)position.CloseQty;
            this.ExercisePnl = position.ExercisePnl;
            this.ExerciseProfitRatio = position.ExerciseProfitRatio;
            this.DutyUsedMargin = position.DutyUsedMargin;
            this.TodayQty = position.TodayQty;

            // SetSecurity must come first: the two calculations after it read Security for the
            // multiplier. Run earlier, they would see the previous or null Security.
            SetSecurity();
            CalCostPirce();
            // Replaces the MarketValue copied above with the locally computed one.
            CalMarketValue();
        }

        /// <summary>
        /// LastPrice × CurrentQty × multiplier, where the multiplier is 1 unless Security is an
        /// EX_Future. Price 10.5 and 200 shares give 2100; a future at 4000 with 3 lots and
        /// multiplier 10 gives 120000.
        /// </summary>
        private void CalMarketValue() {
            var multiplier = 1.0;
            var future = Security as EX_Future;
            if (future != null) {
                multiplier = future.ContactMultiplier;
            }
            MarketValue = LastPrice * CurrentQty * multiplier;
        }

        /// <summary>
        /// Tries stock, then future, then option, stopping at the first non-null result. If none
        /// matches, Security ends null and CalCostPirce sets both prices to 0.
        /// </summary>
        public void SetSecurity() {
            var mdSymbol = Symbol + "." + Market.GetMarketName();

            Security = DataCoach.Instance.GetStock(mdSymbol);

            if (Security != null) {
                return;
            }

            Security = DataCoach.Instance.GetFuture(mdSymbol);

            if (Security != null) {
                return;
            }

            Security = DataCoach.Instance.GetOption(mdSymbol);
        }
    }
}

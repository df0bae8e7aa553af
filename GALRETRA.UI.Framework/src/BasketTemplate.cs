/*
 * Models a basket of order legs that spreads one basket-level figure across its child legs and
 * tracks how basket prices move. Changing Amount or BasketTemplateType reruns SetAmounts, which
 * splits Amount across the legs either by leg weight or evenly. Setting Quantity recomputes each
 * leg's quantity from its weight and price, unless the type is Count. Both enum setters keep the
 * Is* flags and AmountVisibility in step with the chosen value. The instance subscribes to
 * DataCoach's render callback when it is built, to recompute the two up/down rates, and Dispose
 * removes that subscription and disposes the legs.
 */
using Chloe.Annotations;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 篮子模板
    /// </summary>
    [TableAttribute]
    public class BasketTemplate : Selectable<BasketLegTemplate>, IDisposable
    {
        #region Fields

        private double amount;
        private Visibility amountVisibility;
        private BasketTemplateType basketTemplateType;
        private BasketSwitchTotalType basketSwitchTotalType;
        private bool isAmount;
        private bool isAverage;
        private bool isCount;
        private bool isTotal;
        private bool isWeight;
        private string name;
        private int quantity;
        private double orderUpAndDownRate;
        private double newPriceUpAndDownRate;
        #endregion Fields

        #region Constructors

        public BasketTemplate()
        {
       
            // Each new template gets its own GUID string as the primary key value.
            ID = Guid.NewGuid().ToString();

            // Description depends on how many legs are selected, so a selection change from this
            // template or one of its direct legs re-raises it; changes from other nodes are
            // ignored.
            PreviewOnIsSelectedChanged += (sender, isSelected) =>
            {
                if (sender == this || Children.Contains(sender))
                {
                    RaisePropertyChanged(() => Description, false);
                }
            };

            // These are assigned through the properties rather than the fields, so the derived Is*
            // flags, AmountVisibility and leg amounts are set up along with them.
            BasketSwitchTotalType = BasketSwitchTotalType.BasketTotal;

            BasketTemplateType = BasketTemplateType.Weight;

            // Render callbacks drive Instance_OnRender; the subscription lasts until Dispose
            // removes it.
            DataCoach.Instance.OnRender += Instance_OnRender;
        }

        #endregion Constructors

        public double Amount
        {
            set
            {
                Set(() => Amount, ref amount, value, false);

                // This runs after the field is stored, so the legs are split from the new value.
                SetAmounts();
            }
            get
            {
                return amount;
            }
        }

        public Visibility AmountVisibility
        {
            set
            {
                Set(() => AmountVisibility, ref amountVisibility, value, false);
            }
            get
            {
                return amountVisibility;
            }
        }

        public BasketSwitchTotalType BasketSwitchTotalType
        {
            set
            {
                Set(() => BasketSwitchTotalType, ref basketSwitchTotalType, value, false);
                // Each flag is true only for its matching value, so a view can bind to them as
                // exclusive switches.
                IsTotal = value == BasketSwitchTotalType.BasketTotal;
                IsAmount = value == BasketSwitchTotalType.BaskeyAmount;
            }
            get
            {
                return basketSwitchTotalType;
            }
        }

        public BasketTemplateType BasketTemplateType
        {
            set
            {
                Set(() => BasketTemplateType, ref basketTemplateType, value, false);
                // The flags are set before AmountVisibility because the visibility test reads
                // IsWeight and IsAverage; Amount is shown for Weight and Average and collapsed for
                // Count.
                IsWeight = value == BasketTemplateType.Weight;
                IsCount = value == BasketTemplateType.Count;
                IsAverage = value == BasketTemplateType.Average;
                AmountVisibility = IsWeight || IsAverage ? Visibility.Visible : Visibility.Collapsed;
                // Reapplies the split so the legs follow the new mode at once.
                SetAmounts();
            }
            get
            {
                return basketTemplateType;
            }
        }

        [NotMapped]
        public string Description
        {
            get
            {
                // Legs whose IsSelected is null count as unselected; for 5 legs with 2 checked,
                // the text reads 合计:[5]笔 已选中:[2笔].
                var count = Children.Count;
                var checkedCount = Children.Count(i => i.IsSelected.GetValueOrDefault());
                return string.Format("合计:[{0:N0}]笔 已选中:[{1:N0}笔]", count, checkedCount);
            }
        }

        /// <summary>
        /// 是否显示股东代码
        /// </summary>
        [NotMapped]
        public Visibility ShareHolderVisibility
        {
            get
            {
                // This is computed from the legs and has no setter, so a view sees a change only
                // after RaiseShareHolderVisibility; with no legs the column is collapsed.
                var anyShowsShareHolder = Children.Any(i => i.ShareHolderVisibility == Visibility.Visible);
                if (!anyShowsShareHolder)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        [ColumnAttribute(IsPrimaryKey = true)]
        public string ID { set; get; }

        [NotMapped]
        public bool IsAmount
        {
            set
            {
                Set(() => IsAmount, ref isAmount, value, false);
            }
            get
            {
                return isAmount;
            }
        }

        [NotMapped]
        public bool IsAverage
        {
            set
            {
                Set(() => IsAverage, ref isAverage, value, false);
            }
            get
            {
                return isAverage;
            }
        }

        [NotMapped]
        public bool IsCount
        {
            set
            {
                Set(() => IsCount, ref isCount, value, false);
            }
            get
            {
                return isCount;
            }
        }

        [NotMapped]
        public bool IsTotal
        {
            set
            {
                Set(() => IsTotal, ref isTotal, value, false);
            }
            get
            {
                return isTotal;
            }
        }

        [NotMapped]
        public bool IsWeight
        {
            set
            {
                Set(() => IsWeight, ref isWeight, value, false);
            }
            get
            {
                return isWeight;
            }
        }

        /// <summary>
        /// Weight not yet given to any leg, rounded to four places: legs weighted 0.3 and 0.45
        /// leave 0.25, and the value goes negative if the weights add up to more than 1.
        /// </summary>
        [NotMapped]
        public double LeftWeight => Math.Round(1 - Children.Sum(i => i.Weight), 4, MidpointRounding.AwayFromZero);

        public string Name
        {
            set
            {
                Set(() => Name, ref name, value, false);
            }
            get
            {
                return name;
            }
        }

        public int Quantity
        {
            set
            {
                Set(() => Quantity, ref quantity, value, false);

                // The stored value is kept even when there are no legs to update.
                if (Children.IsEmpty())
                {
                    return;
                }

                // In Count mode leg quantities stay as they are; otherwise each leg gets weight
                // times value divided by its price, truncated to a whole number, or zero when its
                // price is 0. Example: weight 0.2, value 10000, price 12.5 gives 160.
                if (BasketTemplateType != BasketTemplateType.Count)
                {
                    Children.ForEach(i => i.Quantity = i.Price == 0 ? 0 : (long)(i.Weight * value / i.Price));
                }
            }
            get
            {
                return quantity;
            }
        }

        public int UserName { get; set; }

        /// <summary>
        /// 下单涨跌幅度
        /// </summary>
        [NotMapped]
        public double OrderUpDownRate
        {
            set
            {
                Set(() => OrderUpDownRate, ref orderUpAndDownRate, value, false);
            }
            get
            {
                return orderUpAndDownRate;
            }
        }

        /// <summary>
        /// 篮子最新涨跌幅度
        /// </summary>
        [NotMapped]
        public double NewPriceUpDownRate
        {
            set
            {
                Set(() => NewPriceUpDownRate, ref newPriceUpAndDownRate, value, false);
            }
            get
            {
                return newPriceUpAndDownRate;
            }
        }

        #region Methods

        public void Dispose()
        {
            // Legs are disposed first; then the render handler is removed, so DataCoach no longer
            // holds a reference to this template.
            if (!Children.IsEmpty())
            {
                Children.ForEach(i => i.Dispose());
            }

            DataCoach.Instance.OnRender -= Instance_OnRender;
        }

        public void RaiseShareHolderVisibility()
        {
            // ShareHolderVisibility has no setter, so callers raise its change here after a leg's
            // visibility changes.
            RaisePropertyChanged("ShareHolderVisibility", false);
        }

        private void Instance_OnRender()
        {
            // The lock keeps concurrent render callbacks from interleaving their writes to the two
            // rates.
            lock (this)
            {
                // The base is previous close times quantity, summed over the legs; legs without
                // market data add 0. One leg with PreClose 10, quantity 100, price 0 and LastPrice
                // 10.5 gives a base of 1000 and both rates 0.05, since a price of 0 or less falls
                // back to LastPrice. When the base is 0, the double division gives NaN or
                // infinity.
                var margin = Children.Sum(i => (i.MarketData?.PreClose ?? 0) * i.Quantity);
                OrderUpDownRate = (Children.Sum(i => (i.Price <= 0 ? i.MarketData?.LastPrice ?? 0 : i.Price) * i.Quantity) - margin) / margin;
                NewPriceUpDownRate = (Children.Sum(i => (i.MarketData?.LastPrice ?? 0) * i.Quantity) - margin) / margin;
            }
        }

        private void SetAmounts()
        {
            // Weight mode gives each leg Amount times its weight. Count mode leaves leg amounts
            // untouched. Average mode gives each leg an equal share truncated to a whole number,
            // so 1000 over 3 legs gives 333 each.
            if (BasketTemplateType == BasketTemplateType.Weight)
            {
                Children.ForEach(i => i.Amount = Amount * i.Weight);
            }
            else if (BasketTemplateType == BasketTemplateType.Count)
            {
            }
            else if (BasketTemplateType == BasketTemplateType.Average)
            {
                // The division runs once per leg, so an empty Children never divides by zero.
                Children.ForEach(i => i.Amount = (long)(Amount / Children.Count));
            }
        }

        #endregion Methods
    }
}

/*
 * Holds one new-issue subscription entry built from an IPOSecurity and the user's IPOQuota, with
 * the price and quantity to subscribe. Setting the quota or security silently adjusts the quantity
 * through SetQuantity, while user edits to Price and Quantity are clamped to the security's and
 * quota's limits and explained with a toast. IPOIssueType, Market, Price and the quota-bound
 * Quantity path read IPOSecurity, so the security must be set before them.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using GALRETRA.UI.CSS;
using System;
using System.Linq;
using System.Text;

namespace GALRETRA.UI.Controls
{
    public class IPO : NotifyPropertyChanged
    {
        public IPOIssueType IPOIssueType
        {
            get { return (IPOIssueType)IPOSecurity.IssueType; }
        }

        private IPOQuota ipoQuota;
        public IPOQuota IPOQuota
        {
            get { return ipoQuota; }
            // With a quota, a zero or too large quantity becomes the available amount, then is
            // capped by HighAmount: quantity 0, AvailableQty 3000, HighAmount 1000 gives 1000. A
            // null quota resets the quantity to 0.
            set
             {
                Set(() => IPOQuota, ref ipoQuota,value);
                if (value != null)
                {
                    if (Quantity == 0 || Quantity > value.AvailableQty)
                    {
                        SetQuantity(value.AvailableQty);
                        if (IPOSecurity != null)
                        {
                            SetQuantity(Math.Min(Quantity, IPOSecurity.HighAmount));
                        }
                    }
                }
                else
                {
                    SetQuantity(0);
                }
            }

            
        }

        private IPOSecurity ipoSecurity;
        public IPOSecurity IPOSecurity
        {
            get { return ipoSecurity; }
            // Caps the current quantity at the new security's HighAmount; it does not raise it to
            // LowAmount.
            set
            {
                Set(() => IPOSecurity, ref ipoSecurity, value);
                if (value != null)
                {
                    SetQuantity(Math.Min(Quantity, value.HighAmount));
                }
            }
        }

        public com.galretra.api.TRXMarket Market
        {
            get
            {
                return com.galretra.api.impl.Utils.Convert(IPOSecurity.Destintion);
            }
        }

        //申购价格
        double price;
        public double Price
        {
            get
            { return price; }
            // Out-of-range prices are replaced by the nearer bound and a toast names the bound
            // that was hit.
            set
            {
                if (value > IPOSecurity.HighPrice)
                {
                    value = IPOSecurity.HighPrice;
                    Toast.Show("[申购价格]不得大于[最大申购价格]");
                }
                else if (value < IPOSecurity.LowPrice)
                {
                    value = IPOSecurity.LowPrice;
                    Toast.Show("[申购价格]不得小于[最小申购价格]");
                }
                Set(() => Price, ref price, value);
            }
        }
        long quantity;
        public long Quantity { get => quantity;
            set
            {
                // Without a quota the value is stored as given, with no bounds checked.
                if (IPOQuota == null)
                {
                    Set(() => Quantity, ref quantity, value);
                    return;
                }
                // Below LowAmount jumps straight to LowAmount without checking the quota;
                // otherwise the value is capped by AvailableQty, then HighAmount. With LowAmount
                // 500, AvailableQty 3000, HighAmount 10000: 200 becomes 500 and 5000 becomes 3000.
                if (value < IPOSecurity.LowAmount)
                {
                    value = IPOSecurity.LowAmount;
                    Toast.Show("[申购数量]不得小于[最小申购数量]");
                }
                else
                {
                    if (IPOQuota != null && value > IPOQuota.AvailableQty)
                    {
                        value = IPOQuota.AvailableQty;
                        // The toast names whichever upper limit is smaller: the available quota if
                        // it is below HighAmount, otherwise the maximum amount.
                        Toast.Show("[申购数量]不得大于[" + (IPOQuota?.AvailableQty < IPOSecurity.HighAmount ? "可申购数量" : "最大申购数量") + "]");
                    }

                    if (value > IPOSecurity.HighAmount)
                    {
                        value = IPOSecurity.HighAmount;
                        Toast.Show("[申购数量]不得大于[" + (IPOQuota?.AvailableQty < IPOSecurity.HighAmount ? "可申购数量" : "最大申购数量") + "]");
                    }
                }

                Set(() => Quantity, ref quantity, value);
            }
        }


        /// <summary>
        /// Stores a quantity without clamping or toasts, so adjustments made by the IPOQuota and
        /// IPOSecurity setters show no message.
        /// </summary>
        private void SetQuantity(long quantity)
        {
            Set(() => Quantity, ref this.quantity, quantity);
        }
    }
}

/*
 * Holds a covered-securities freeze report as a bindable object and applies further reports only
 * when CheckStatus lets their status replace the current one. The constructor passes the first
 * report to Set. Set works under a lock shared by every instance: it converts the incoming status,
 * asks CheckStatus whether it may replace the current one, and if so copies every report field
 * into the properties. A rejected report changes nothing, so the object keeps the newest accepted
 * state even when reports arrive out of order.
 */
namespace GALRETRA.UI.Framework.DataStructs.Orders
{
    using System;
    using com.galretra.api;
    using com.galretra.api.impl;
    using com.cytatix.jalratra.common.netcomm.proto;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.CSS;

    public class OptionCoveredSecuritiesReportEx : BaseViewModel
    {
        /// <summary>
        /// Static, so one lock serializes Set across all instances, not per object.
        /// </summary>
        private static readonly object locker = new object();

        private long clOrdId;

        private string commonStockAccount;

        private TRXMarket market;

        private int optionAccount;

        private long orderId;

        private long quantity;

        private TRXOptionCoveredSecuritiesFrozenSide side;

        private TRXOrderStatus status;

        private string symbol;

        private string text;

        private long transactTime;

        /// <summary>
        /// The first report is accepted only if CheckStatus allows it against the status field's
        /// default value.
        /// </summary>
        public OptionCoveredSecuritiesReportEx(CoveredSecuritiesFrozenReport report)
        {
            this.Set(report);
        }

        public long ClOrdId
        {
            get
            {
                return this.clOrdId;
            }

            set
            {
                this.Set(() => this.ClOrdId, ref this.clOrdId, value);
            }
        }

        public string CommonStockAccount
        {
            get
            {
                return this.commonStockAccount;
            }

            set
            {
                this.Set(() => this.CommonStockAccount, ref this.commonStockAccount, value);
            }
        }

        public TRXMarket Market
        {
            get
            {
                return this.market;
            }

            set
            {
                this.Set(() => this.Market, ref this.market, value);
            }
        }

        public int OptionAccount
        {
            get
            {
                return this.optionAccount;
            }

            set
            {
                this.Set(() => this.OptionAccount, ref this.optionAccount, value);
            }
        }

        public long OrderId
        {
            get
            {
                return this.orderId;
            }

            set
            {
                this.Set(() => this.OrderId, ref this.orderId, value);
            }
        }

        public long Quantity
        {
            get
            {
                return this.quantity;
            }

            set
            {
                this.Set(() => this.Quantity, ref this.quantity, value);
            }
        }

        public TRXOptionCoveredSecuritiesFrozenSide Side
        {
            get
            {
                return this.side;
            }

            set
            {
                this.Set(() => this.Side, ref this.side, value);
            }
        }

        public TRXOrderStatus Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.Set(() => this.Status, ref this.status, value);
            }
        }

        public string Symbol
        {
            get
            {
                return this.symbol;
            }

            set
            {
                this.Set(() => this.Symbol, ref this.symbol, value);
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }

            set
            {
                this.Set(() => this.Text, ref this.text, value);
            }
        }

        public long TransactTime
        {
            get
            {
                return this.transactTime;
            }

            set
            {
                this.Set(() => this.TransactTime, ref this.transactTime, value);
            }
        }

        public void Set(CoveredSecuritiesFrozenReport report)
        {
            lock (locker)
            {
                TRXOrderStatus tempStatus = Utils.Convert(report.Status);
                // The status is converted and checked before any field is written, so a rejected
                // report leaves every property as it was.
                if (!this.CheckStatus(tempStatus)) return;
                this.CommonStockAccount = report.CommonStockAccount;
                this.OptionAccount = report.OptionAccount;
                this.Symbol = report.Symbol;
                this.Market = Utils.Convert(report.Destination);
                this.Quantity = report.Quantity;
                // Side is a plain numeric cast, so the report's side values must line up with the
                // TRXOptionCoveredSecuritiesFrozenSide members.
                this.Side = (TRXOptionCoveredSecuritiesFrozenSide)report.Side;
                this.Status = tempStatus;
                this.TransactTime = report.TransactTime;
                this.OrderId = report.OrderId;
                this.ClOrdId = report.ClOrdId;
                this.Text = report.Text;
            }
        }

        /// <summary>
        /// Returns whether tempStatus may replace the current Status. While the current status is
        /// UNKNOWN, any report is accepted, even an UNKNOWN one. Otherwise an incoming UNKNOWN is
        /// refused. NEW refuses a repeated NEW. PARTIALLY_FILLED refuses NEW but accepts another
        /// PARTIALLY_FILLED. FILLED refuses NEW and PARTIALLY_FILLED. CANCELED refuses everything,
        /// and every other current status accepts anything. Example: with Status FILLED, a delayed
        /// PARTIALLY_FILLED report returns false and is dropped.
        /// </summary>
        private bool CheckStatus(TRXOrderStatus tempStatus)
        {
            if (this.Status == TRXOrderStatus.UNKNOWN) return true;
            if (tempStatus == TRXOrderStatus.UNKNOWN) return false;

            if (this.Status == TRXOrderStatus.NEW)
            {
                if (tempStatus == TRXOrderStatus.NEW) return false;
            }
            else if (this.Status == TRXOrderStatus.PARTIALLY_FILLED)
            {
                if (tempStatus == TRXOrderStatus.NEW) return false;
            }
            else if (this.Status == TRXOrderStatus.FILLED)
            {
                if (tempStatus == TRXOrderStatus.NEW || tempStatus == TRXOrderStatus.PARTIALLY_FILLED) return false;
            }
            else if (this.Status == TRXOrderStatus.CANCELED)
            {
                return false;
            }

            return true;
        }
    }
}

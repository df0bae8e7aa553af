/*
 * Presents one unfinished-order report in converted form. Each property turns a raw report field
 * into a date, market, side label or stock through Utils or DataCoach on every read. Nothing is
 * cached, and no change notifications exist.
 */
using System;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Framework {

    public class UnfinishedOrderModel {
        public ClientUnfinishedOrderReport ClientUnfinishedOrderReport { get; set; }

        /// <summary>
        /// Every derived property throws when ClientUnfinishedOrderReport is null. The time fields
        /// go through the Utils converters named after their formats.
        /// </summary>
        public DateTime CloseTime {
            get {
                return Utils.ToDateTimeFromyyyyMMddHHmmssfff(ClientUnfinishedOrderReport.CloseTime);
            }
        }

        public TRXMarket Market {
            get {
                return Utils.Convert(ClientUnfinishedOrderReport.ExDestination);
            }
        }

        public DateTime TradingDay {
            get {
                return Utils.ToDateTimeFromYYYYMMdd(ClientUnfinishedOrderReport.TradingDay);
            }
        }

        public DateTime ClearTime {
            get {
                return Utils.ToDateTimeFromyyyyMMddHHmmssfff(ClientUnfinishedOrderReport.ClearTime);
            }
        }

        public DateTime OrderTime {
            get {
                return Utils.ToDateTimeFromyyyyMMddHHmmssfff(ClientUnfinishedOrderReport.OrderTime);
            }
        }

        public string SideString {
            get {
                // Only Side.Sell yields the sell label; every other side value shows the buy
                // label.
                return ClientUnfinishedOrderReport.Side != com.cytatix.jalratra.common.netcomm.proto.Side.Sell ? "买入" : "卖出";
            }
        }

        public EX_Stock Stock {
            get {
                // Same symbol-dot-market-name key as TRXPositionExt.MdSymbol, with the market
                // taken from ExDestination through the Market property.
                return DataCoach.Instance.GetStock(ClientUnfinishedOrderReport.Symbol + "." + Market.GetMarketName());
            }
        }
    }
}

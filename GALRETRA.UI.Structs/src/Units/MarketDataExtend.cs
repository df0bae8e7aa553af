/*
 * Extension helpers that turn an exchange status into a Chinese display label and test a quote for
 * suspension or for sitting at its price limit.
 */
using com.dalbevan.galretra.mdapi;
using com.cytatix.jalratra.common.netcomm.proto;
using System;

namespace GALRETRA.UI.Structs.Units
{
    public static class MarketDataExtend
    {
        public static string ExchangeStausName(this MarketData marketData)
        {
            return marketData.ExchangeStatus.ExchangeStausName();
        }

        public static string ExchangeStausName(this ExchangeStatus exchangeStatus)
        {
            switch (exchangeStatus)
            {
                case ExchangeStatus.Susp:
                    return "停牌";
                case ExchangeStatus.Halt:
                    return "临时停牌";
                case ExchangeStatus.Close:
                    return "闭市";
                case ExchangeStatus.Break:
                    return "休盘";
                case ExchangeStatus.Obtrd:
                    return "连续交易";
                case ExchangeStatus.Auct:
                    return "集合竞价";
                case ExchangeStatus.Preopen:
                    return "盘前";
                default:
                    return "-";
            }
        }

        public static bool IsLowerLimitPrice(this MarketData marketData)
        {
            // Compares the first ask with the lower limit within 0.0001: LowerLimitPrice 9.00 and
            // AskPrice1 9.00005 give true. A LowerLimitPrice of 0 always gives false.
            return marketData.LowerLimitPrice > 0 && Math.Abs(marketData.AskPrice1 - marketData.LowerLimitPrice) < 0.0001;
        }

        public static bool IsStop(this MarketData marketData)
        {
            // Only Halt and Susp count; Close, Break and the other statuses do not.
            return marketData.ExchangeStatus == ExchangeStatus.Halt || marketData.ExchangeStatus == ExchangeStatus.Susp;
        }

        public static bool IsUpperLimitPrice(this MarketData marketData)
        {
            // Mirrors the lower-limit test using the first bid: UpperLimitPrice 11.00 and
            // BidPrice1 11.00 give true.
            return marketData.UpperLimitPrice > 0 && Math.Abs(marketData.BidPrice1 - marketData.UpperLimitPrice) < 0.0001;
        }
    }
}

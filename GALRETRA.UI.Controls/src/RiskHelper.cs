/*
 * Turns rating text read from security data into selector and list entries, builds fixed
 * money-fund entries, and maps strings in rule configuration to risk enums. The rating builders
 * all take their strings from GetBondRatingStrList or GetMainRatingStrList, which return a cached
 * list if one is filled and otherwise query DataCoach. GetRiskAction and GetRiskDirectionType
 * parse a JSON object of string values, read one key, and fall back to a default on a missing key,
 * a null value or a parse error. The *ByString methods match an upper-cased key against fixed
 * names and return the All member when nothing matches.
 */
using GALRETRA.UI.CSS;
using System;
using System.Collections.Generic;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Linq;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
    public class RiskHelper
    {
        /// <summary>
        /// Each list also serves as the lock object for its getter, so checks of the same cache do
        /// not overlap.
        /// </summary>
        private static readonly List<string> cacheBondRatings = new List<string>();
        private static readonly List<string> cacheMainRatings = new List<string>();
        //债项评级
        public static List<CommonSecurityType> CreateBondRatingList()
        {
            var list = new List<CommonSecurityType>();
            // Sort codes are 1-based positions in the returned string list, which is already
            // ordered and de-duplicated, so ["A","B"] yields SortCode 1 and 2.
            var strList = GetBondRatingStrList();
            foreach (var item in strList)
            {
                list.Add(new CommonSecurityType
                {
                    Code = item,
                    Name = item,
                    SortCode = strList.IndexOf(item) + 1,
                });
            }
            return list;
        }

        //债项评级 下拉菜单
        public static List<SelectorItem<CommonSecurityType>> CreateBondRatings()
        {
            var list = new List<SelectorItem<CommonSecurityType>>();
            // Same codes and order as CreateBondRatingList, but each entry is wrapped for a
            // selector and tagged with the Bond source.
            var strList = GetBondRatingStrList();
            foreach (var item in strList)
            {
                list.Add(new SelectorItem<CommonSecurityType>
                {
                    Content = new CommonSecurityType
                    {
                        Code = item,
                        Name = item,
                        SortCode = strList.IndexOf(item) + 1,
                        SecurityTypeSource = SecurityTypeSource.Bond
                    }
                });
            }
            return list;
        }

        //货币基金
        public static List<SelectorItem<CommonSecurityType>> CreateMonetaryFund()
        {
            // Both entries carry the MonetaryFund source, so money funds and cash assets are
            // handled as one group by source.
            return new List<SelectorItem<CommonSecurityType>>()
            {
                new SelectorItem<CommonSecurityType>
                {
                    Content = new CommonSecurityType
                    {
                        Code = "MonetaryFund",
                        Name = "货币基金",
                        SecurityTypeSource = SecurityTypeSource.MonetaryFund
                    }
                }
                ,
                new SelectorItem<CommonSecurityType>()
                {
                    Content = new CommonSecurityType
                    {
                        Code = "FundAsset",
                        Name = "现金资产",
                        SecurityTypeSource = SecurityTypeSource.MonetaryFund
                    }
                }
            };
        }

        //货币基金
        public static List<CommonSecurityType> CreateMonetaryFundList()
        {
            // Same two codes as CreateMonetaryFund, but without a wrapper, a source or a sort
            // code.
            return new List<CommonSecurityType>()
            {
                new CommonSecurityType
                {
                    Code = "MonetaryFund",
                    Name = "货币基金",
                }
                ,
                new CommonSecurityType
                {
                    Code = "FundAsset",
                    Name = "现金资产",
                }
            };
        }

        public static List<string> GetBondRatingStrList()
        {
            lock (cacheBondRatings)
            {
                // A non-empty cache is returned as the shared list instance, so callers that
                // change it change the cached data.
                if (!cacheBondRatings.IsNullOrEmpty())
                {
                    return cacheBondRatings;
                }
                //EX_Stock表中BondCrdesc为债券评级。
                return DataCoach.Instance.GetData<EX_Stock>()
                    .Where(x => !string.IsNullOrEmpty(x.BondCrdesc))
                    .OrderByDescending(x => x.BondCrcode)
                    .Select(x => x.BondCrdesc)
                    .Distinct()
                    .ToList();
            }
        }

        public static List<string> GetMainRatingStrList()
        {
            lock (cacheMainRatings)
            {
                if (!cacheMainRatings.IsNullOrEmpty())
                {
                    return cacheMainRatings;
                }
                // Unlike the bond list, ordering here is by the description text itself,
                // descending.
                return DataCoach.Instance.GetData<EX_Stock_Extend>()
                    .Where(x => !string.IsNullOrEmpty(x.UlCompcrDesc))
                    .OrderByDescending(x => x.UlCompcrDesc)
                    .Select(x => x.UlCompcrDesc)
                    .Distinct()
                    .ToList();
            }
        }
        /// <summary>
        /// Expects JSON such as {"Action":" alert "}, which trims and upper-cases to ALERT and
        /// returns Alert; anything else, including blank input, yields Rejected.
        /// </summary>
        public static RiskAction GetRiskAction(string specialProperty)
        {
            RiskAction riskAction = RiskAction.Rejected;
            try
            {
                if (!string.IsNullOrWhiteSpace(specialProperty))
                {
                    // A string that is not a JSON object of string values throws here; the catch
                    // below logs it and the default result is kept.
                    var ds = JsonHelper.ToObject<Dictionary<string, string>>(specialProperty);
                    if (ds != null && ds.ContainsKey("Action") && ds["Action"] != null)
                    {
                        if (ds["Action"].Trim().ToUpper() == "ALERT")
                        {
                            riskAction = RiskAction.Alert;
                        }
                        else
                        {
                            riskAction = RiskAction.Rejected;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
            return riskAction;
        }

        public static RiskDirectionType GetRiskDirectionType(string specialProperty)
        {
            // All is returned for blank input, a missing or null Side key, or an unreadable
            // string.
            var riskDirectionType = RiskDirectionType.All;
            try
            {
                if (!string.IsNullOrWhiteSpace(specialProperty))
                {
                    var ds = JsonHelper.ToObject<Dictionary<string, string>>(specialProperty);
                    if (ds != null && ds.ContainsKey("Side") && ds["Side"] != null)
                    {
                        // Trimming happens here, because the lookup method only upper-cases, so
                        // {"Side":" buy "} becomes BUY and maps to Buy.
                        riskDirectionType = GetRiskDirectionTypeByString(ds["Side"].Trim().ToUpper());
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex);
            }
            return riskDirectionType;
        }

        public static RiskDirectionType GetRiskDirectionTypeByString(string key)
        {
            // A null key throws at this call, since only the caller above checks for null.
            key = key.ToUpper();
            var riskDirectionType = RiskDirectionType.All;
            if (key == "ALL")
            {
                riskDirectionType = RiskDirectionType.All;
            }
            else if (key == "BUY")
            {
                riskDirectionType = RiskDirectionType.Buy;
            }
            else if (key == "SELL")
            {
                riskDirectionType = RiskDirectionType.Sell;
            }
            else if (key == "NETBUY")
            {
                riskDirectionType = RiskDirectionType.NetBuy;
            }
            else if (key == "NETSELL")
            {
                riskDirectionType = RiskDirectionType.NetSell;
            }
            else if (key == "LONGPOSITION")
            {
                riskDirectionType = RiskDirectionType.LongPosition;
            }
            else if (key == "SHORTPOSITION")
            {
                riskDirectionType = RiskDirectionType.ShortPosition;
            }
            else if (key == "COVEREDPOSITION")
            {
                riskDirectionType = RiskDirectionType.CoveredPosition;
            }
            // Any key outside the eight listed names, such as "HOLD", returns All.
            return riskDirectionType;
        }


        public static RiskHedgeFlag GetRiskHedgeFlagByString(string key)
        {
            // Matching is by exact upper-case names, so "hedge" and "Hedge" both map to Hedge.
            key = key.ToUpper();
            var riskHedgeFlagType = RiskHedgeFlag.All;
            if (key == "All")
            {
                riskHedgeFlagType = RiskHedgeFlag.All;
            }
            else if (key == "ARBITRAGE")
            {
                riskHedgeFlagType = RiskHedgeFlag.Arbitrage;
            }
            else if (key == "HEDGE")
            {
                riskHedgeFlagType = RiskHedgeFlag.Hedge;
            }
            else if (key == "MARKETMAKER")
            {
                riskHedgeFlagType = RiskHedgeFlag.MarketMaker;
            }
            else if (key == "SPECULATION")
            {
                riskHedgeFlagType = RiskHedgeFlag.Speculation;
            }
            // Any key that matches none of the four named flags returns All.
            return riskHedgeFlagType;
        }

        public static RiskPriceType GetRiskPriceTypeByString(string key)
        {
            key = key.ToUpper();
            var riskPriceType = RiskPriceType.All;
            if (key == "All")
            {
                riskPriceType = RiskPriceType.All;
            }
            else if (key == "LIMITED")
            {
                riskPriceType = RiskPriceType.Limited;
            }
            else if (key == "MARKET")
            {
                riskPriceType = RiskPriceType.Market;
            }
            // Any key other than LIMITED or MARKET after upper-casing returns All.
            return riskPriceType;
        }

        /// <summary>
        /// Builds company rating entries in the same way the bond list builder does, using the main
        /// rating strings and 1-based positions.
        /// </summary>
        internal static List<CommonSecurityType> CreateMainRatingList()
        {
            var list = new List<CommonSecurityType>();
            var strList = GetMainRatingStrList();
            foreach (var item in strList)
            {
                list.Add(new CommonSecurityType
                {
                    Code = item,
                    Name = item,
                    SortCode = strList.IndexOf(item) + 1,
                });
            }
            return list;
        }
    }
}

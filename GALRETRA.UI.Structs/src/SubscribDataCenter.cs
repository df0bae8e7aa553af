/*
 * Keeps ETF baskets and ETF constituent lists per batch product id and variety in two nested
 * dictionaries that callers fill, and serves lookups and unsubscriptions from them. GetETFSecuties
 * returns the stored list for an exact variety. When the variety is missing and an ETF code is
 * given, it scans every variety of that product for the newest entry under that code not dated
 * after today, ranking candidates in the shared static ETFRule.List. GetETFBasket does only the
 * exact lookup. The outer levels are plain Dictionary objects; only the innermost ETF lists are
 * ConcurrentDictionary.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using GALRETRA.UI.Structs.APIStructs;
using TdapiStructs;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 专门存放ETF篮子，ETF清单
    /// 采用不限时订阅，数据变化主动推送。
    /// </summary>
    public class SubscribDataCenter
    {
        /// <summary>
        /// 字典 批次产品(CsrProduct.Id-批次号) EX_ETFBasket
        /// varNo:篮子批次到的5位字母。
        /// </summary>
        public Dictionary<long, Dictionary<string, EX_ETFBasket>> ETFBasketDict { set; get; }

        /// <summary>
        /// ETF篮子数据 批次产品ID：批次号:ETF代码
        /// </summary>
        public Dictionary<long, Dictionary<string, ConcurrentDictionary<string, EX_ETFSecurity>>> ETFSecuritiesDict { set; get; }

        /// <summary>
        /// Only the outer dictionaries are created here; the per-product variety dictionaries and
        /// ETF lists are put in by callers.
        /// </summary>
        public SubscribDataCenter()
        {
            ETFBasketDict = new Dictionary<long, Dictionary<string, EX_ETFBasket>>();
            ETFSecuritiesDict = new Dictionary<long, Dictionary<string, ConcurrentDictionary<string, EX_ETFSecurity>>>();
        }

        /// <summary>
        /// 通过批次产品，批次号查找对应的ETF清单
        /// </summary>
        /// <param name="batchProductId"></param>
        /// <param name="vareity"></param>
        /// <returns></returns>
        public ConcurrentDictionary<string, EX_ETFSecurity> GetETFSecuties(long batchProductId, string vareity, string yUnderlyingSecurityID = null)
        {
            ConcurrentDictionary<string, EX_ETFSecurity> constituentSecurityDic = null;
            Dictionary<string, ConcurrentDictionary<string, EX_ETFSecurity>> varietyDict;
            // An unknown batchProductId returns null at once, before any fallback search.
            if (!ETFSecuritiesDict.TryGetValue(batchProductId, out varietyDict)) return null;
            if (varietyDict.TryGetValue(vareity, out constituentSecurityDic))
            {
                // On an exact variety hit the stored dictionary itself is returned. The exception
                // is when an ETF code is given and is absent from it: then the result is null, and
                // the fallback is not tried.
                return GetSecurities(constituentSecurityDic, yUnderlyingSecurityID);
            }
            //如果最新篮子查不到，就去查交易日期前最新的那个ETF证券集合
            else
            {
                // ReferenceDate is compared as text against this value, so it must use the same
                // yyyy-MM-dd form. Otherwise the date ordering is wrong.
                string date = DateTime.Now.ToString("yyyy-MM-dd");
                // The fallback runs only when an ETF code is given; without one, a missing variety
                // yields null.
                if (!string.IsNullOrEmpty(yUnderlyingSecurityID))
                {
                    // ETFRule.List is static, so it is cleared here and refilled with this call's
                    // candidates only.
                    ETFRule.List.Clear();
                    varietyDict.ForEach(a =>
                    {
                        constituentSecurityDic = a.Value;
                        if (constituentSecurityDic != null)
                        {
                            Dictionary<string, ConcurrentDictionary<string, EX_ETFSecurity>> varietyDictByDCP;
                            if (ETFSecuritiesDict.TryGetValue(batchProductId, out varietyDictByDCP))
                            {
                                ConcurrentDictionary<string, EX_ETFSecurity> constituentSecurityDicByDCP;
                                // A new dictionary is built for each non-null variety from a scan
                                // of every variety under batchProductId. It holds at most one
                                // entry, the one under yUnderlyingSecurityID.
                                constituentSecurityDic = new ConcurrentDictionary<string, EX_ETFSecurity>();

                                varietyDictByDCP.ForEach(kv =>
                                {
                                    constituentSecurityDicByDCP = kv.Value;
                                    if (constituentSecurityDicByDCP != null)
                                    {
                                        constituentSecurityDicByDCP.ForEach(kv2 =>
                                        {
                                            // For example, if matching entries are dated the day
                                            // before yesterday, yesterday and tomorrow,
                                            // yesterday's is kept and tomorrow's is skipped.
                                            EX_ETFSecurity security = kv2.Value;
                                            EX_ETFSecurity prev;
                                            //按照ETF代码,和日期过滤。
                                            if (kv2.Key == yUnderlyingSecurityID && string.CompareOrdinal(security.ReferenceDate, date) <= 0
                                                && (!constituentSecurityDic.TryGetValue(kv2.Key, out prev) || string.CompareOrdinal(prev.ReferenceDate, security.ReferenceDate) <= 0))
                                            {
                                                // Entries are keyed by ETF code. A match dated
                                                // the same or later overwrites the earlier one.
                                                constituentSecurityDic[kv2.Key] = security;
                                            }
                                        });
                                    }
                                });
                            }

                            // Only a non-empty result becomes a candidate, so when no entry
                            // qualifies the list stays empty and the method returns null.
                            if (constituentSecurityDic.Count > 0) ETFRule.List.Add(constituentSecurityDic);
                        }
                    }
                        );

                    // Candidates are ordered by DateStr through SortForZero; a null candidate or a
                    // thrown exception makes the pair compare as equal.
                    ETFRule.List.SortForZero((ETFRule a, ETFRule b) =>
                    {
                        int retu = 0;
                        try
                        {
                            if (a == null || b == null)
                            {
                                retu = 0;
                            }
                            else
                            {
                                retu = string.Compare(a.DateStr, b.DateStr);
                            }
                        }
                        catch { }
                        return retu;
                    });
                    // The loop returns on its first item, so only the first candidate after
                    // sorting is used; an empty list skips the loop.
                    foreach (var item in ETFRule.List)
                    {
                        return GetSecurities(item, yUnderlyingSecurityID);
                    }
                }
            }
            return null;
        }

        private ConcurrentDictionary<string, EX_ETFSecurity> GetSecurities(ConcurrentDictionary<string, EX_ETFSecurity> constituentSecurityDic, string yUnderlyingSecurityID = null)
        {
            // Otherwise the dictionary is returned only if one of its keys equals the code, and
            // the match is exact and case-sensitive.
            if (yUnderlyingSecurityID == null) return constituentSecurityDic;
            foreach (var item in constituentSecurityDic)
            {
                if (item.Key == yUnderlyingSecurityID) return constituentSecurityDic;
            }
            return null;
        }

        /// <summary>
        /// 通过批次产品，批次号查找对应的ETF篮子
        /// </summary>
        /// <param name="batchProductId"></param>
        /// <param name="vareity"></param>
        /// <returns></returns>
        public EX_ETFBasket GetETFBasket(long batchProductId, string vareity, string yUnderlyingSecurityID = null)
        {
            EX_ETFBasket etfBasket;
            Dictionary<string, EX_ETFBasket> varietyDict;
            // Unlike GetETFSecuties, a missing variety here returns null with no fallback search.
            if (!ETFBasketDict.TryGetValue(batchProductId, out varietyDict)) return null;
            if (varietyDict.TryGetValue(vareity, out etfBasket))
            {
                return etfBasket;
            }
            return null;
        }

        #region 取消订阅

        /// <summary>
        /// 通过批次产品ID，批次号取消订阅。
        /// </summary>
        /// <param name="batchProductId"></param>
        /// <param name="vareity"></param>
        public void UnsubscribeETFBasket(long batchProductId, string vareity)
        {
            Dictionary<string, EX_ETFBasket> varietyDict;
            ETFBasketDict.TryGetValue(batchProductId, out varietyDict);
            // An unknown batchProductId leaves the out value null, so the method returns without
            // any change.
            if (varietyDict == null) return;
            varietyDict.Remove(vareity);//如果当前批次没有订阅其他ETF，就将当前ETF删除。

            // When the product's last variety is removed, its entry is dropped too, so later
            // lookups stop at the product level.
            if (varietyDict.Count != 0) return;
            ETFBasketDict.Remove(batchProductId);
        }

        /// <summary>
        /// 通过批次产品ID，批次号取消订阅。
        /// </summary>
        /// <param name="batchProductId"></param>
        /// <param name="vareity"></param>
        public void UnsubscribeETFSecurity(long batchProductId, string vareity)
        {
            Dictionary<string, ConcurrentDictionary<string, EX_ETFSecurity>> varietyDict;
            ETFSecuritiesDict.TryGetValue(batchProductId, out varietyDict);
            if (varietyDict == null) return;
            // Only the variety is removed; the product entry stays even when it has no varieties
            // left.
            varietyDict.Remove(vareity);//如果当前批次没有订阅其他ETF，就将当前ETF删除。

            if (varietyDict.Count != 0) return;
        }

        #endregion 取消订阅
    }
}

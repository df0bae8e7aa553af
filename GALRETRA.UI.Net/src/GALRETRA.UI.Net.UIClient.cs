/*
 * Nested helpers of UIClient that build log text and convert network protocol objects into the
 * client's own types. Each string method of mf puts a bracketed tag in front of the JSON of one of
 * mf's fields. mg turns one ETF leg into a basket row, using the ETF held in its field. mh through
 * ml each wrap protocol reports and append them to a list they hold. None of these classes sets
 * its fields in its constructor, so the fields must be assigned before any method that reads them
 * runs.
 */
namespace GALRETRA.UI.Net
{
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Structs.APIStructs;
    using GALRETRA.UI.Utility;
    using Microsoft.Win32;
    using Prism.Events;
    using Swifter.Json;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows;

    public partial class UIClient
    {
        private sealed partial class mf
        {
            /// <summary>
            /// Every log method below uses this option. With Swifter.Json's MultiReferencingNull,
            /// an object that is reached again through another reference is written as null instead
            /// of being serialized a second time.
            /// </summary>
            private const JsonFormatterOptions LogJsonOptions = JsonFormatterOptions.MultiReferencingNull;

            /// <summary>
            /// The text is built only when this method is called. So the serialization cost is paid
            /// at that point, and the JSON shows list4 as it is then.
            /// </summary>
            internal string adu()
            {
                return ("[[Sever][AccountConnStateMsgList]:" + JsonHelper.SwifterToJson(this.list4, LogJsonOptions));
            }

            internal string adv()
            {
                return ("[[Sever][FIXConnStateMsgList]:" + JsonHelper.SwifterToJson(this.list5, LogJsonOptions));
            }

            internal string adw()
            {
                return ("[[Sever][ClientLoginStatusList]:" + JsonHelper.SwifterToJson(this.list6, LogJsonOptions));
            }

            /// <summary>
            /// The numbered fields list4 to list19 map in order to the tags from
            /// AccountConnStateMsgList through ETFCreationTradeRecordList, one method each.
            /// </summary>
            internal string adx()
            {
                return ("[[Sever][RiskWarningMsgList]:" + JsonHelper.SwifterToJson(this.list7, LogJsonOptions));
            }

            /// <summary>
            /// Each list, however long, becomes one JSON string with no truncation.
            /// </summary>
            internal string ady()
            {
                return ("[[Sever][CommonSecurityList]:" + JsonHelper.SwifterToJson(this.list8, LogJsonOptions));
            }

            internal string adz()
            {
                return ("[[Sever][CommonSecurityMarketDataInfoList]:" + JsonHelper.SwifterToJson(this.list9, LogJsonOptions));
            }

            internal string aea()
            {
                return ("[[Sever][MarginSecurityList]:" + JsonHelper.SwifterToJson(this.list10, LogJsonOptions));
            }

            internal string aeb()
            {
                return ("[[Sever][QuerySecuritiesInfo]:" + JsonHelper.SwifterToJson(this.list11, LogJsonOptions));
            }

            internal string aec()
            {
                return ("[[Sever][ClientCollateralSecurityList]:" + JsonHelper.SwifterToJson(this.list12, LogJsonOptions));
            }

            internal string aed()
            {
                return ("[[Sever][AccountCashReportList]:" + JsonHelper.SwifterToJson(this.list13, LogJsonOptions));
            }

            internal string aee()
            {
                return ("[[Sever][TransferCashReportList]:" + JsonHelper.SwifterToJson(this.list14, LogJsonOptions));
            }

            internal string aef()
            {
                return ("[[Sever][NonTradeableCashRecordReportList]:" + JsonHelper.SwifterToJson(this.list15, LogJsonOptions));
            }

            internal string aeg()
            {
                return ("[[Sever][TransferCashReport]:" + JsonHelper.SwifterToJson(this.list16, LogJsonOptions));
            }

            internal string aeh()
            {
                return ("[[Sever][ClientUnfinishedOrderList]:" + JsonHelper.SwifterToJson(this.list17, LogJsonOptions));
            }

            internal string aei()
            {
                return ("[[Sever][ETFTradedInfoList]:" + JsonHelper.SwifterToJson(this.list18, LogJsonOptions));
            }

            internal string aej()
            {
                return ("[[Sever][ETFCreationTradeRecordList]:" + JsonHelper.SwifterToJson(this.list19, LogJsonOptions));
            }

            /// <summary>
            /// From here on the fields have names rather than numbers; the meeting, compact and NAV
            /// lists are logged the same way.
            /// </summary>
            internal string aek()
            {
                return ("[[Sever][ShareholderMeetingList]:" + JsonHelper.SwifterToJson(this.shareholderMeetingList, LogJsonOptions));
            }

            internal string ael()
            {
                return ("[[Sever][MeetingProposalList]:" + JsonHelper.SwifterToJson(this.meetingProposalList, LogJsonOptions));
            }

            internal string aem()
            {
                return ("[[Sever][MeetingProposalList]:" + JsonHelper.SwifterToJson(this.refApplyCompactList, LogJsonOptions));
            }

            internal string aen()
            {
                return ("[[Sever][RealNavInfoList]:" + JsonHelper.SwifterToJson(this.realNavInfoList, LogJsonOptions));
            }

            /// <summary>
            /// Converts one NAV entry into the client type. The product id comes from
            /// realNavInfoList rather than from the entry, so every converted entry carries the id
            /// of the list that holds it.
            /// </summary>
            internal TRXRealNavInfo aeo(com.cytatix.jalratra.common.netcomm.proto.RealNavInfo i)
            {
                return new TRXRealNavInfo(this.realNavInfoList.ProductId, i.Nav, i.NavTime);
            }

            internal string aep()
            {
                return ("[[Sever][OptionStrategyList]:" + JsonHelper.SwifterToJson(this.list20, LogJsonOptions));
            }

            /// <summary>
            /// aeq logs one OptionAsset under a singular tag and aer logs list21 under the plural
            /// one, so a single update and a full list can be told apart in the log.
            /// </summary>
            internal string aeq()
            {
                return ("[[Sever][OptionAsset]:" + JsonHelper.SwifterToJson(this.optionAsset, LogJsonOptions));
            }

            internal string aer()
            {
                return ("[[Sever][OptionAssetList]:" + JsonHelper.SwifterToJson(this.list21, LogJsonOptions));
            }

            /// <summary>
            /// aes and aet split the same way: list22 goes under the plural tag and
            /// optionCombinationPosition under the singular one.
            /// </summary>
            internal string aes()
            {
                return ("[[Sever][OptionCombinationPositionList]:" + JsonHelper.SwifterToJson(this.list22, LogJsonOptions));
            }

            internal string aet()
            {
                return ("[[Sever][OptionCombinationPosition]:" + JsonHelper.SwifterToJson(this.optionCombinationPosition, LogJsonOptions));
            }

            /// <summary>
            /// list23 and the single split report in the next method use separate tags, so a reader
            /// can tell which one was logged.
            /// </summary>
            internal string aeu()
            {
                return ("[[Sever][OptionStrategyCombinationSplitOrderReportList]:" + JsonHelper.SwifterToJson(this.list23, LogJsonOptions));
            }

            internal string aev()
            {
                return ("[[Sever][OptionStrategyCombinationSplitReport]:" + JsonHelper.SwifterToJson(this.optionStrategyCombinationSplitReport, LogJsonOptions));
            }

            /// <summary>
            /// list24 is logged here, and the frozen report in the next method is logged on its
            /// own.
            /// </summary>
            internal string aew()
            {
                return ("[[Sever][OptionCoveredSecuritiesTransferReportList]:" + JsonHelper.SwifterToJson(this.list24, LogJsonOptions));
            }

            internal string aex()
            {
                return ("[[Sever][CoveredSecuritiesFrozenReport]:" + JsonHelper.SwifterToJson(this.coveredSecuritiesFrozenReport, LogJsonOptions));
            }

            internal string aey()
            {
                return ("[[Sever][OptionCoveredSecuritiesReportList]:" + JsonHelper.SwifterToJson(this.list25, LogJsonOptions));
            }

            internal string aez()
            {
                return ("[[Sever][OptionExerciseDebtReportList]:" + JsonHelper.SwifterToJson(this.list26, LogJsonOptions));
            }

            /// <summary>
            /// From here to afh the fields come in list-and-single pairs, and each form has its own
            /// tag.
            /// </summary>
            internal string afa()
            {
                return ("[[Sever][OptionCombinationExerciseReportList]:" + JsonHelper.SwifterToJson(this.optionCombinationExerciseReportList, LogJsonOptions));
            }

            internal string afb()
            {
                return ("[[Sever][OptionCombinationExerciseReport]:" + JsonHelper.SwifterToJson(this.optionCombinationExerciseReport, LogJsonOptions));
            }

            internal string afc()
            {
                return ("[[Sever][OptionExerciseDeliveryReportList]:" + JsonHelper.SwifterToJson(this.optionExerciseDeliveryReportList, LogJsonOptions));
            }

            internal string afd()
            {
                return ("[[Sever][OptionExerciseDeliveryReport]:" + JsonHelper.SwifterToJson(this.optionExerciseDeliveryReport, LogJsonOptions));
            }

            internal string afe()
            {
                return ("[[Sever][OptionExerciseAssignReportList]:" + JsonHelper.SwifterToJson(this.optionExerciseAssignReportList, LogJsonOptions));
            }

            internal string aff()
            {
                return ("[[Sever][OptionExerciseAssignReport]:" + JsonHelper.SwifterToJson(this.optionExerciseAssignReport, LogJsonOptions));
            }

            internal string afg()
            {
                return ("[[Sever][OptionExerciseGapReport]:" + JsonHelper.SwifterToJson(this.optionExerciseGapReport, LogJsonOptions));
            }

            internal string afh()
            {
                return ("[[Sever][OptionExerciseGapReportList]:" + JsonHelper.SwifterToJson(this.optionExerciseGapReportList, LogJsonOptions));
            }

            /// <summary>
            /// The tag reads OptionCoveredSecuritiesList while the field is
            /// optionCoveredTransferAvailableSecurityList, so the log has to be searched by the
            /// tag.
            /// </summary>
            internal string afi()
            {
                return ("[[Sever][OptionCoveredSecuritiesList]:" + JsonHelper.SwifterToJson(this.optionCoveredTransferAvailableSecurityList, LogJsonOptions));
            }

            /// <summary>
            /// list28 to list31 are the IPO and new-stock lists, in the order of these four
            /// methods.
            /// </summary>
            internal string afj()
            {
                return ("[[Sever][IPOQuotaList]:" + JsonHelper.SwifterToJson(this.list28, LogJsonOptions));
            }

            internal string afk()
            {
                return ("[[Sever][IPOSecurityList]:" + JsonHelper.SwifterToJson(this.list29, LogJsonOptions));
            }

            internal string afl()
            {
                return ("[[Sever][ApplyingNewStockIPOResultList]:" + JsonHelper.SwifterToJson(this.list30, LogJsonOptions));
            }

            internal string afm()
            {
                return ("[[Sever][HistoryNewStockMatchNOList]:" + JsonHelper.SwifterToJson(this.list31, LogJsonOptions));
            }

            /// <summary>
            /// afn and afo each log a single instruction object; the report lists follow.
            /// </summary>
            internal string afn()
            {
                return ("[[Sever][InstructionOrder]:" + JsonHelper.SwifterToJson(this.instructionOrder, LogJsonOptions));
            }

            internal string afo()
            {
                return ("[[Sever][InstructionBasket]:" + JsonHelper.SwifterToJson(this.instructionBasket, LogJsonOptions));
            }

            internal string afp()
            {
                return ("[[Sever][ClientInstructionReportList]:" + JsonHelper.SwifterToJson(this.instructionReportList, LogJsonOptions));
            }

            internal string afq()
            {
                return ("[[Sever][ClientInstructionReportList]:" + JsonHelper.SwifterToJson(this.instructionReportList, LogJsonOptions));
            }

            internal string afr()
            {
                return ("[[Sever][ClientInstructionBasketReportList]:" + JsonHelper.SwifterToJson(this.clientInstructionBasketReportList, LogJsonOptions));
            }

            internal string afs()
            {
                return ("[[Sever][ClientInstructionBasketReportList]:" + JsonHelper.SwifterToJson(this.clientInstructionBasketReportList, LogJsonOptions));
            }

            /// <summary>
            /// Logs the instruction reject as a single object, not as a list.
            /// </summary>
            internal string aft()
            {
                return ("[[Sever][InstructionActionReject]:" + JsonHelper.SwifterToJson(this.instructionActionReject, LogJsonOptions));
            }

            /// <summary>
            /// The strategy group runs from here to afz: two lists, then a template report, an
            /// instruction, its report and a reject, each under its own tag.
            /// </summary>
            internal string afu()
            {
                return ("[[Sever][ClientStrategyTemplateList]:" + JsonHelper.SwifterToJson(this.clientStrategyTemplateList, LogJsonOptions));
            }

            internal string afv()
            {
                return ("[[Sever][ClientStrategyInstructionList]:" + JsonHelper.SwifterToJson(this.clientStrategyInstructionList, LogJsonOptions));
            }

            internal string afw()
            {
                return ("[[Sever][StrategyTemplateReport]:" + JsonHelper.SwifterToJson(this.strategyTemplateReport, LogJsonOptions));
            }

            internal string afx()
            {
                return ("[[Sever][StrategyInstruction]:" + JsonHelper.SwifterToJson(this.strategyInstruction, LogJsonOptions));
            }

            internal string afy()
            {
                return ("[[Sever][StrategyInstructionReport]:" + JsonHelper.SwifterToJson(this.strategyInstructionReport, LogJsonOptions));
            }

            internal string afz()
            {
                return ("[[Sever][StrategyActionReject]:" + JsonHelper.SwifterToJson(this.strategyActionReject, LogJsonOptions));
            }

            /// <summary>
            /// rtrr is known in the log only by the RedemptionTradeRecordReportList tag.
            /// </summary>
            internal string aga()
            {
                return ("[[Sever][RedemptionTradeRecordReportList]:" + JsonHelper.SwifterToJson(this.rtrr, LogJsonOptions));
            }

            /// <summary>
            /// This logs the single strategy order report; agd logs the list of them.
            /// </summary>
            internal string agb()
            {
                return ("[[Sever][TRXStrategyOrderReport]:" + JsonHelper.SwifterToJson(this.StrategyOrderReport1, LogJsonOptions));
            }

            internal string agc()
            {
                return ("[[Sever][ClientOrderApprovalLogReportList]:" + JsonHelper.SwifterToJson(this.orderApprovalLogReportList, LogJsonOptions));
            }

            internal string agd()
            {
                return ("[[Sever][ClientStrategyOrderReportList]:" + JsonHelper.SwifterToJson(this.StrategyOrderReportList, LogJsonOptions));
            }

            /// <summary>
            /// bankTransferRecord is logged under the ForceRefreshBankBalance tag, so that tag, not
            /// the field name, marks this record in the log.
            /// </summary>
            internal string age()
            {
                return ("[[Sever][ForceRefreshBankBalance]:" + JsonHelper.SwifterToJson(this.bankTransferRecord, LogJsonOptions));
            }

            internal string agf()
            {
                return ("[[Sever][TRXModifyPassword]:" + JsonHelper.SwifterToJson(this.modifyPasswordReport, LogJsonOptions));
            }

            /// <summary>
            /// The three two-market methods log the query report, the balance-task report and the
            /// balance report, each as a single object.
            /// </summary>
            internal string agg()
            {
                return ("[[Sever][QueryTwoMarketAccountCashReport]:" + JsonHelper.SwifterToJson(this.queryTwoMarketAccountCashReport, LogJsonOptions));
            }

            internal string agh()
            {
                return ("[[Sever][QueryTwoMarketAccountCashBalanceTaskReport]:" + JsonHelper.SwifterToJson(this.queryTwoMarketAccountCashBalanceTaskReport, LogJsonOptions));
            }

            internal string agi()
            {
                return ("[[Sever][TwoMarketAccountCashBalanceReport]:" + JsonHelper.SwifterToJson(this.twoMarketAccountCashBalanceReport, LogJsonOptions));
            }

            /// <summary>
            /// unusualTradeReportList is logged whole, in one string, like the other lists here.
            /// </summary>
            internal string agj()
            {
                return ("[[Sever][ClientUnusualTradeReportList]:" + JsonHelper.SwifterToJson(this.unusualTradeReportList, LogJsonOptions));
            }
        }

        /// <summary>
        /// Holds the ETF whose legs are being converted. i must be set before agk runs, because agk
        /// reads it for every leg.
        /// </summary>
        private sealed class mg
        {
            public com.cytatix.jalratra.common.netcomm.proto.ETF i;

            public mg()
            {
            }

            /// <summary>
            /// Builds one basket row from a leg. The symbols, ratios, quantity, replace flag and
            /// cash-substitution values come from the leg, and Destination goes through
            /// Utils.Convert. MdETFSymbol comes from the held ETF's suffixed fund id. The Sh
            /// substitution is a single value, while the Sz side keeps creation and redemption
            /// apart.
            /// </summary>
            internal EX_ETFBasket agk(com.cytatix.jalratra.common.netcomm.proto.ETFLeg j)
            {
                return new EX_ETFBasket { 
                    MdETFSymbol = this.i.FundIdWithSuffix, 
                    Destination = com.galretra.api.impl.Utils.Convert(j.Destination), 
                    DiscountRatio = j.DiscountRatio, 
                    PremiumRatio = j.PremiumRatio, 
                    Quantity = j.Quantity, 
                    ReplaceFlag = j.ReplaceFlag, 
                    ShCashSubstitute = j.ShCashSubstitution, 
                    SzCreationCashSubstitute = j.SzCreationCashSubstitution, 
                    SzRedemptionCashSubstitute = j.SzRedemptionCashSubstitution, 
                    Symbol = j.Symbol, 
                    MdSymbol = j.SymbolWithSuffix, 
                    ShortName = ""
                };
            }
        }

        /// <summary>
        /// optionAssetIces must be assigned before agl is called. agl wraps each protocol
        /// OptionAsset in an OptionAssetEx and appends it, so the items keep the order in which agl
        /// receives them.
        /// </summary>
        private sealed class mh
        {
            public List<OptionAssetEx> optionAssetIces;

            public mh()
            {
            }

            /// <summary>
            /// Each call adds a new wrapper, so passing the same item twice gives two entries.
            /// </summary>
            internal void agl(com.cytatix.jalratra.common.netcomm.proto.OptionAsset x)
            {
                this.optionAssetIces.Add(new OptionAssetEx(x));
            }
        }

        /// <summary>
        /// optionCombinationPositionIces must be assigned before agm appends the wrapped
        /// combination positions to it.
        /// </summary>
        private sealed class mi
        {
            public List<OptionCombinationPositionEx> optionCombinationPositionIces;

            public mi()
            {
            }

            internal void agm(com.cytatix.jalratra.common.netcomm.proto.OptionCombinationPosition x)
            {
                this.optionCombinationPositionIces.Add(new OptionCombinationPositionEx(x));
            }
        }

        /// <summary>
        /// messages must be assigned before agn appends the wrapped exercise debt reports to it.
        /// </summary>
        private sealed class mj
        {
            public List<OptionExerciseDebtReportEx> messages;

            public mj()
            {
            }

            internal void agn(com.cytatix.jalratra.common.netcomm.proto.OptionExerciseDebtReport x)
            {
                this.messages.Add(new OptionExerciseDebtReportEx(x));
            }
        }

        /// <summary>
        /// optionExerciseAssignReportExList must be assigned before ago appends the wrapped assign
        /// reports to it.
        /// </summary>
        private sealed class mk
        {
            public List<OptionExerciseAssignReportEx> optionExerciseAssignReportExList;

            public mk()
            {
            }

            internal void ago(com.cytatix.jalratra.common.netcomm.proto.OptionExerciseAssignReport x)
            {
                this.optionExerciseAssignReportExList.Add(new OptionExerciseAssignReportEx(x));
            }
        }

        /// <summary>
        /// mylist must be assigned before agp appends the wrapped exercise gap reports to it.
        /// </summary>
        private sealed class ml
        {
            public List<OptionExerciseGapReportEx> mylist;

            public ml()
            {
            }

            internal void agp(com.cytatix.jalratra.common.netcomm.proto.OptionExerciseGapReport x)
            {
                this.mylist.Add(new OptionExerciseGapReportEx(x));
            }
        }
    }
}

/*
 * Maps repay statuses from the network protocol enum onto the API's TRX status enum, and declares
 * the callback interface a managing client implements to receive login results, rejections, risk
 * warnings, live reports and query results. The converter is a stateless static switch. The
 * interface only declares callbacks and holds no state.
 */
using com.galretra.api.impl;
using com.cytatix.jalratra.common.netcomm.proto;
using System;

namespace com.galretra.api.managing
{
    public class UIUtils
    {

        /// <summary>
        /// A value outside the four handled cases returns UNKNOWN_STATUS instead of throwing, so a
        /// protocol value with no case here reaches callers as UNKNOWN_STATUS. For example,
        /// RepayFilled maps to FILLED.
        /// </summary>
        public static TRXSecurityRepayStatus Convert(SecurityRepayStatus status)
        {
            switch (status)
            {
                case SecurityRepayStatus.RepayPendingNew:
                    return TRXSecurityRepayStatus.PENDING_NEW;
                case SecurityRepayStatus.RepayNew:
                    return TRXSecurityRepayStatus.NEW;
                case SecurityRepayStatus.RepayRejected:
                    return TRXSecurityRepayStatus.REJECTED;
                case SecurityRepayStatus.RepayFilled:
                    return TRXSecurityRepayStatus.FILLED;
                default:
                    return TRXSecurityRepayStatus.UNKNOWN_STATUS;
            }
        }

    }

    /// <summary>
    /// Extends GALRETRASpi, so an implementer must also supply that interface's members. Each
    /// callback takes exactly one message object.
    /// </summary>
    public interface ManagingSpi : com.galretra.api.GALRETRASpi
    {
        void OnUILogin(TRXUILoginResponse response);
        void OnResumeReject(TRXAlgoOrderResumeReject resumeReject);
        void OnSuspendReject(TRXAlgoOrderSuspendReject suspendReject);
        void OnRiskWarning(TRXRiskWarningMessage warning);
        void OnCreditCashRepayReport(TRXCreditCashRepayReport report);
        void OnCreditSecurityRepayReport(TRXCreditSecurityRepayReport report);
        void OnCollateralOrderReport(TRXCollateralOrderReport report);
        void OnQueryCollateralOrder(TRXCollateralOrderReportList orderReportList);
        void OnQueryUISecurityLiability(TRXUISecurityLiabilityList securityLiabilityList);
        void OnQueryUIFinancingLiability(TRXUIFinancingLiabilityList financingLiabilityList);
        void OnQueryUICreditAsset(TRXUICreditAssetList creditAssetList);
        void OnQueryCreditCashReapy(TRXCreditCashRepayReportList list);
        void OnQueryCreditSecurityReapy(TRXCreditSecurityRepayReportList list);
        void OnQueryCollateralSecurity(TRXCollateralSecurityList list);

        //History
        void OnQueryHistoryCollateralOrder(TRXCollateralOrderReportList orderReportList);
        /// <summary>
        /// The history callbacks reuse the payload types of their live counterparts. For example,
        /// both OnQueryUICreditAsset and OnQueryHistoryCreditAsset take TRXUICreditAssetList, so
        /// only the callback that fires tells current data from historical data.
        /// </summary>
        void OnQueryHistoryPosition(TRXPositionList positionList);
        void OnQueryHistoryBalance(TRXBalanceList balanceList);
        void OnQueryHistoryOrder(TRXOrderReportList orderReportList);
        void OnQueryHistoryTrade(TRXTradeReportList tradeReportList);
        void OnQueryHistorySecurityLiability(TRXUISecurityLiabilityList securityLiabilityList);
        void OnQueryHistoryFinancingLiability(TRXUIFinancingLiabilityList financingLiabilityList);
        void OnQueryHistoryCreditAsset(TRXUICreditAssetList creditAssetList);
        void OnQueryHistoryCreditCashReapy(TRXCreditCashRepayReportList list);
        void OnQueryHistoryCreditSecurityReapy(TRXCreditSecurityRepayReportList list);


    }
}

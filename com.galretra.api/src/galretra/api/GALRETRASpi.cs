/*
 * Declares the callbacks a client supplies to receive results from the trading API. They cover
 * session events for login, logout, connection and disconnection, pushed order, trade,
 * cancel-reject and trade-unit status notices, and one response method per query kind. Most
 * callbacks take a single result object or list; logout and the connection pair pass a success
 * flag, server type, URL and error text instead.
 */
namespace com.galretra.api
{
    /// <summary>
    /// An implementer must supply every method. OnQueryPosition and OnQueryStandardCouponPosition
    /// both receive TRXPositionList, so only the method called tells which query produced the list.
    /// </summary>
    public interface GALRETRASpi
    {
        // 响应登录RSP
        void OnLogin(TRXLoginResponse loginResponse);
        // 响应退出RSP
        void OnLogout(bool isLogoutSuccess, string errorMessage);
        // 建立网络连接
        void OnConnected(TRXServerType severType, string url);
        // 网络断连
        void OnDisconnected(TRXServerType severType, string url, string errorMessage);
        // 回报通知
        void OnOrderEvent(TRXOrderReport orderReport);
        // 成交查询回报
        void OnTradeEvent(TRXTradeReport tradeReport);
        // 交易单元状态推送
        void OnTradeUnitStatus(TRXTradeUnitConnStatusNotice notice);
        // 撤单拒绝
        void OnCancelReject(TRXOrderCancelReject cancelReject);
        // 查询头寸RSP
        void OnQueryPosition(TRXPositionList positionsList);
        // 查普标头寸应答
        void OnQueryStandardCouponPosition(TRXPositionList positionsList);
        // 查询资金回报
        void OnQueryBalance(TRXBalanceList balanceList);
        // 查委托回报
        void OnQueryOrder(TRXOrderReportList orderReportList);
        // 查成交回报
        void OnQueryTrade(TRXTradeReportList tradeReportList);
        // 查可借券回报
        void OnQueryBorrowingSecurity(TRXBorrowingSecurityList borrowingSecurityList);
        // 查证券负债回报
        void OnQuerySecurityLiability(TRXSecurityLiabilityList securityLiabilityList);
        // 查（单笔）融资负债回报
        void OnQueryFinancingLiability(TRXFinancingLiabilityList financingLiabilityList);
        // 查授信额度信息
        void OnQueryCreditAsset(TRXCreditAssetList creditAssetList);
        // 查期货合约信息
        void OnQueryFutureContracts(TRXFutureContractList contractList);
    }
}

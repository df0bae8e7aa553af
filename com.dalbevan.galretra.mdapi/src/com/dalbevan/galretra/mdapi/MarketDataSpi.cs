/*
 * Callback interface a client implements to receive connection changes, quotes (single or batched,
 * plain or ETF-arbitrage), risk-query responses and subscription acknowledgements; every member
 * must be implemented.
 */
using MarketDataLib;
using System.Collections.Generic;

namespace com.dalbevan.galretra.mdapi
{
    public interface MarketDataSpi
    {
        void OnConnected();

        void OnDisconnected(string errorMessage);

        void OnMarketData(MarketData quotation);
        /// <summary>
        /// Single and batched overloads are both required; an implementation that handles only one
        /// may miss quotes.
        /// </summary>
        void OnMarketData(List<MarketData> quotations);

        void OnMarketData(ETFArbMarketData quotation);
        void OnMarketData(List<ETFArbMarketData> quotations);

        void OnQueryMonLimitOrderQtyRatioResponse(QueryMonLimitOrderQtyRatioResponseModel response);
        void OnQueryMonNetBuyAmountGroupByAccountResponse(TRXQueryMonNetBuyAmountGroupByAccountResponse response);

        void OnQueryRunningLimitQtyGroupByAccountResponse(QueryRunningLimitQtyGroupByAccountModel response);

        /// <summary>
        /// The requestId ties the acknowledgement to its request, and topics lists the topics it
        /// covers.
        /// </summary>
        void OnSubscribeResponse(long requestId, bool isSuccess, List<string> topics);
        void OnUnSubscribeResponse(long requestId, bool isSuccess, List<string> topics);
    }
}

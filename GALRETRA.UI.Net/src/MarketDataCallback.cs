/*
 * Receives connection events, quotes and monitoring responses from the market-data API and relays
 * them to the UI. Connection changes are published on MessageHub as a Market server state. Every
 * data callback hands its payload to HttpChannel.PubMsg as a list, wrapping single items so
 * subscribers get the same list type for single and batch deliveries. When a subscribe or
 * unsubscribe response reports failure, the same topics are sent again.
 */
using System.Collections.Generic;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using MarketDataLib;
using ServerType = GALRETRA.UI.Structs.ServerType;

namespace GALRETRA.UI.Net
{
    public class MarketDataCallback : com.dalbevan.galretra.mdapi.MarketDataSpi
    {
        /// <summary>
        /// Stays false until the first OnConnected, and after that every further connect is logged
        /// as a recovery.
        /// </summary>
        private bool isLogig;

        public MarketDataCallback(UIClient uIClient)
        {
            UIClient = uIClient;
        }

        public UIClient UIClient { get; }

        public void OnConnected()
        {
            // The first connection is skipped here because it is not a reconnect and so is not
            // logged as a recovery.
            if (isLogig)
            {
                AppLog.ShellLogger.Info($"[{ ServerType.Market.GetDescription()}]连接恢复");
            }
            // The Connect state is published on every connect, including the first.
            MessageHub.PubAppMsg(new KeyValuePair<ServerType, NetState>(ServerType.Market, NetState.Connect));
            isLogig = true;
        }

        public void OnDisconnected(string errorMessage)
        {
            AppLog.ShellLogger.Info($"[{ ServerType.Market.GetDescription()}]连接断开");
            // isLogig is not reset on disconnect, so the next OnConnected is logged as a recovery.
            MessageHub.PubAppMsg(new KeyValuePair<ServerType, NetState>(ServerType.Market, NetState.UnConnect));
        }

        public void OnMarketData(com.dalbevan.galretra.mdapi.MarketData marketData)
        {
            HttpChannel.PubMsg(new List<com.dalbevan.galretra.mdapi.MarketData> { marketData });
        }

        public void OnMarketData(List<com.dalbevan.galretra.mdapi.MarketData> quotations)
        {
            HttpChannel.PubMsg(quotations);
        }

        public void OnMarketData(com.dalbevan.galretra.mdapi.ETFArbMarketData quotation)
        {
            HttpChannel.PubMsg(new List<com.dalbevan.galretra.mdapi.ETFArbMarketData>() { quotation });
        }

        public void OnMarketData(List<com.dalbevan.galretra.mdapi.ETFArbMarketData> quotations)
        {
            HttpChannel.PubMsg(quotations);
        }

        public void OnQueryMonLimitOrderQtyRatioResponse(QueryMonLimitOrderQtyRatioResponseModel response)
        {
            // These monitoring responses are also written to the market-data log after they are
            // published.
            HttpChannel.PubMsg(new List<QueryMonLimitOrderQtyRatioResponseModel> { response });
            AppLog.MarketDataLogger.Info(response);
        }

        public void OnQueryMonNetBuyAmountGroupByAccountResponse(TRXQueryMonNetBuyAmountGroupByAccountResponse response)
        {
            HttpChannel.PubMsg(new List<TRXQueryMonNetBuyAmountGroupByAccountResponse> { response });
            AppLog.MarketDataLogger.Info(response);
        }

        public void OnQueryRunningLimitQtyGroupByAccountResponse(QueryRunningLimitQtyGroupByAccountModel response)
        {
            HttpChannel.PubMsg(new List<QueryRunningLimitQtyGroupByAccountModel> { response });
            AppLog.MarketDataLogger.Info(response);
        }

        public void OnSubscribeResponse(long requestId, bool isSuccess, List<string> topics)
        {
            if (!isSuccess)
            {
                // A failed subscription is resent with the same topic list. Nothing here limits
                // how often this repeats if the server keeps refusing.
                HttpChannel.SubStock(topics);
            }

            AppLog.ShellLogger.Info($@"OnSubscribeResponse,requestId:{requestId},isSuccess:{isSuccess}:isSuccess,topics:{JsonHelper.ToJson(topics)}");
        }

        public void OnUnSubscribeResponse(long requestId, bool isSuccess, List<string> topics)
        {
            if (!isSuccess)
            {
                // Unsubscribing is retried the same way on failure.
                HttpChannel.UnSubStock(topics);
            }
            AppLog.ShellLogger.Info($@"OnUnSubscribeResponse,requestId:{requestId},isSuccess:{isSuccess}:isSuccess,topics:{JsonHelper.ToJson(topics)}");
        }
    }
}

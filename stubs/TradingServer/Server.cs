// Stands in for the broker's managing (login), trading and query servers that ManagingConnection
// (com.galretra.api.managing) connects to: three ROUTER sockets on 127.0.0.1 that keep users,
// sessions, trade units, cash, positions, orders, trades and management records in memory and
// answer from them.
using com.cytatix.jalratra.api;
using com.cytatix.jalratra.common.netcomm.proto;
using Google.Protobuf;
using NetMQ;
using NetMQ.Sockets;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TradingServer
{
    /// <summary>
    /// Every message carries the frames EncodingUtils writes and reads: a PayloadHeader naming the
    /// body's type (or the JSON message name), then the body; the ROUTER adds the client's identity
    /// in front, and replies go back to that identity. All socket and state work runs on the
    /// poller's thread.
    /// </summary>
    public partial class Server : IDisposable
    {
        private readonly int managingPort, tradingPort, queryPort;
        private readonly string salt;
        private readonly Cryptor cryptor = new Cryptor();
        private readonly RouterSocket managingSocket, tradingSocket, querySocket;
        private readonly NetMQPoller poller;

        private readonly Dictionary<int, User> users = new Dictionary<int, User>();
        private readonly Dictionary<int, TradeUnit> tradeUnits = new Dictionary<int, TradeUnit>();
        /// <summary>
        /// Logged-in users by session token.
        /// </summary>
        private readonly Dictionary<int, User> sessions = new Dictionary<int, User>();
        private readonly JsonTables jsonTables = new JsonTables();
        private readonly Random random = new Random();
        private int lastSessionToken = 1000;

        /// <summary>
        /// The record file, when given, holds the management records the server starts with.
        /// </summary>
        public Server(int managingPort, int tradingPort, int queryPort, string userFile, string salt, int fillDelayMs, string recordFile = null)
        {
            AsyncIO.ForceDotNet.Force();
            this.managingPort = managingPort;
            this.tradingPort = tradingPort;
            this.queryPort = queryPort;
            this.salt = salt;
            this.fillDelayMs = fillDelayMs;
            UserFile.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, userFile), users, tradeUnits);
            if (recordFile != null)
            {
                jsonTables.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, recordFile));
                SeedPositions();
            }

            managingSocket = CreateSocket(OnManagingMessage);
            tradingSocket = CreateSocket(OnTradingMessage);
            querySocket = CreateSocket(OnQueryMessage);
            fillTimer = new NetMQTimer(TimeSpan.FromMilliseconds(FillTimerMs));
            fillTimer.Elapsed += (sender, e) => FillDueOrders();
            poller = new NetMQPoller { managingSocket, tradingSocket, querySocket, fillTimer };
        }

        public void Start()
        {
            managingSocket.Bind(string.Format("tcp://127.0.0.1:{0}", managingPort));
            tradingSocket.Bind(string.Format("tcp://127.0.0.1:{0}", tradingPort));
            querySocket.Bind(string.Format("tcp://127.0.0.1:{0}", queryPort));
            poller.RunAsync();
        }

        public void Dispose()
        {
            StopAlgoQuery();
            if (poller.IsRunning)
            {
                poller.Stop();
            }
            poller.Dispose();
            managingSocket.Dispose();
            tradingSocket.Dispose();
            querySocket.Dispose();
        }

        private static RouterSocket CreateSocket(Action<byte[], PayloadHeader, byte[]> onMessage)
        {
            var socket = new RouterSocket();
            socket.Options.Linger = TimeSpan.Zero;
            socket.ReceiveReady += (sender, e) =>
            {
                NetMQMessage msg = null;
                while (e.Socket.TryReceiveMultipartMessage(ref msg))
                {
                    if (msg.FrameCount < 3)
                    {
                        Console.WriteLine("Dropped a message of {0} frames.", msg.FrameCount);
                        continue;
                    }
                    try
                    {
                        onMessage(msg[0].ToByteArray(), PayloadHeader.Parser.ParseFrom(msg[1].ToByteArray()), msg[2].ToByteArray());
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
            };
            return socket;
        }

        private static void Send(RouterSocket socket, byte[] identity, IMessage message)
        {
            var header = new PayloadHeader
            {
                HasRouterInfo = false,
                MsgName = message.GetType().Name,
                PayloadType = PayloadType.Proto
            };
            var msg = new NetMQMessage();
            msg.Append(identity);
            msg.Append(header.ToByteArray());
            msg.Append(message.ToByteArray());
            socket.SendMultipartMessage(msg);
        }

        private static void SendJson(RouterSocket socket, byte[] identity, string messageName, string body)
        {
            var header = new PayloadHeader
            {
                HasRouterInfo = false,
                MsgName = messageName,
                PayloadType = PayloadType.Json
            };
            var msg = new NetMQMessage();
            msg.Append(identity);
            msg.Append(header.ToByteArray());
            msg.Append(Encoding.UTF8.GetBytes(body));
            socket.SendMultipartMessage(msg);
        }

        private static void Unhandled(PayloadHeader header)
        {
            Console.WriteLine("No handler for {0}.", header.MsgName);
        }

        private void OnManagingMessage(byte[] identity, PayloadHeader header, byte[] body)
        {
            if (header.PayloadType == PayloadType.Json)
            {
                SendJson(managingSocket, identity, header.MsgName, HandleJson(header.MsgName, Encoding.UTF8.GetString(body)));
                return;
            }
            switch (header.MsgName)
            {
                case nameof(LoginRequest):
                    Login(identity, LoginRequest.Parser.ParseFrom(body));
                    break;
                case nameof(LogoutRequest):
                    Logout(identity, LogoutRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryAccountCashRequest):
                    QueryAccountCash(identity, QueryAccountCashRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryAccountPositionRequest):
                    QueryAccountPosition(identity, QueryAccountPositionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryBankBalanceRequest):
                    QueryBankBalance(identity, QueryBankBalanceRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryTwoMarketAccountCashRequest):
                    QueryTwoMarketAccountCash(identity, QueryTwoMarketAccountCashRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryTwoMarketAccountCashBalanceTaskRequest):
                    QueryTwoMarketAccountCashBalanceTask(identity, QueryTwoMarketAccountCashBalanceTaskRequest.Parser.ParseFrom(body));
                    break;
                case nameof(TwoMarketAccountCashBalanceInstrument):
                    TwoMarketAccountCashBalance(identity, TwoMarketAccountCashBalanceInstrument.Parser.ParseFrom(body));
                    break;
                case nameof(ForceRefreshBankBalanceRequest):
                    ForceRefreshBankBalance(identity, ForceRefreshBankBalanceRequest.Parser.ParseFrom(body));
                    break;
                case nameof(ModifyPasswordRequest):
                    ModifyTradeUnitPassword(identity, ModifyPasswordRequest.Parser.ParseFrom(body));
                    break;
                case nameof(TransferCashInstrument):
                    TransferCash(identity, TransferCashInstrument.Parser.ParseFrom(body));
                    break;
                case nameof(AccountReLoginConnAction):
                    SendTradeUnitState(managingSocket, identity, AccountReLoginConnAction.Parser.ParseFrom(body).Account);
                    break;
                default:
                    Unhandled(header);
                    break;
            }
        }

        private void OnTradingMessage(byte[] identity, PayloadHeader header, byte[] body)
        {
            switch (header.MsgName)
            {
                case nameof(TradingHandshakeRequest):
                    var handshake = TradingHandshakeRequest.Parser.ParseFrom(body);
                    Handshake(tradingSocket, identity, handshake);
                    tradingIdentities[handshake.ClientId] = identity;
                    break;
                case nameof(NewOrderSingle):
                    var newOrder = NewOrderSingle.Parser.ParseFrom(body);
                    PlaceOrder(identity, newOrder);
                    TradeInstruction(newOrder);
                    break;
                case nameof(OrderActionRequest):
                    OrderAction(identity, OrderActionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(NewOrderList):
                    PlaceOrderList(identity, NewOrderList.Parser.ParseFrom(body));
                    break;
                case nameof(NewOrderSingleApproval):
                    ApproveOrder(NewOrderSingleApproval.Parser.ParseFrom(body));
                    break;
                case nameof(NewOrderListApproval):
                    ApproveOrderList(NewOrderListApproval.Parser.ParseFrom(body));
                    break;
                case nameof(CreditCashRepayRequest):
                    RepayCash(identity, CreditCashRepayRequest.Parser.ParseFrom(body));
                    break;
                case nameof(CreditSecurityRepayRequest):
                    RepaySecurity(identity, CreditSecurityRepayRequest.Parser.ParseFrom(body));
                    break;
                case nameof(InstructionOrder):
                    PlaceInstruction(identity, InstructionOrder.Parser.ParseFrom(body));
                    break;
                case nameof(InstructionBasket):
                    PlaceInstructionBasket(identity, InstructionBasket.Parser.ParseFrom(body));
                    break;
                case nameof(InstructionActionRequest):
                    InstructionAction(identity, InstructionActionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(StrategyOrderList):
                    PlaceStrategyOrders(identity, StrategyOrderList.Parser.ParseFrom(body));
                    break;
                case nameof(StrategyOrderActionRequest):
                    CancelStrategyOrder(identity, StrategyOrderActionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(StrategyTemplateRequest):
                    StrategyTemplateAction(identity, StrategyTemplateRequest.Parser.ParseFrom(body));
                    break;
                case nameof(StrategyInstructionRequest):
                    StrategyInstructionAction(identity, StrategyInstructionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(StrategyActionRequest):
                    StrategyAction(identity, StrategyActionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(PairTradingOperationRequest):
                    PairTradingOperation(identity, PairTradingOperationRequest.Parser.ParseFrom(body));
                    break;
                case nameof(PairTradingActionRequest):
                    PairTradingAction(identity, PairTradingActionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(OptionStrategyCombinationSplitOrder):
                    CombineOrSplit(identity, OptionStrategyCombinationSplitOrder.Parser.ParseFrom(body));
                    break;
                case nameof(OptionCombinationExerciseOrder):
                    ExerciseCombination(identity, OptionCombinationExerciseOrder.Parser.ParseFrom(body));
                    break;
                case nameof(CoveredSecuritiesTransferInstrument):
                    TransferCoveredSecurities(identity, CoveredSecuritiesTransferInstrument.Parser.ParseFrom(body));
                    break;
                case nameof(AccountConnAction):
                    FreezeTradeUnit(identity, AccountConnAction.Parser.ParseFrom(body));
                    break;
                default:
                    Unhandled(header);
                    break;
            }
        }

        private void OnQueryMessage(byte[] identity, PayloadHeader header, byte[] body)
        {
            switch (header.MsgName)
            {
                case nameof(TradingHandshakeRequest):
                    Handshake(querySocket, identity, TradingHandshakeRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryOrderRequest):
                    QueryOrder(identity, QueryOrderRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryTradeRequest):
                    QueryTrade(identity, QueryTradeRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryPositionRequest):
                    QueryPosition(identity, QueryPositionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryCashRequest):
                    QueryCash(identity, QueryCashRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryInstructionRequest):
                    QueryInstruction(identity, QueryInstructionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryHistoryOrderRequest):
                    QueryHistoryOrder(identity, QueryHistoryOrderRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryHistoryTradeRequest):
                    QueryHistoryTrade(identity, QueryHistoryTradeRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryHistoryPositionRequest):
                    QueryHistoryPosition(identity, QueryHistoryPositionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryHistoryCashRequest):
                    QueryHistoryCash(identity, QueryHistoryCashRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryCreditAssetRequest):
                    QueryCreditAsset(identity, QueryCreditAssetRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryFinancingLiabilityRequest):
                    QueryFinancingLiability(identity, QueryFinancingLiabilityRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QuerySecurityLiabilityRequest):
                    QuerySecurityLiability(identity, QuerySecurityLiabilityRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryCashRepayRequest):
                    QueryCashRepay(identity, QueryCashRepayRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QuerySecurityRepayRequest):
                    QuerySecurityRepay(identity, QuerySecurityRepayRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryStrategyOrderRequest):
                    QueryStrategyOrder(identity, QueryStrategyOrderRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryStrategyTemplateRequest):
                    QueryStrategyTemplate(identity, QueryStrategyTemplateRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryStrategyInstructionRequest):
                    QueryStrategyInstruction(identity, QueryStrategyInstructionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryPairTradingStrategyRequest):
                    QueryPairTradingStrategy(identity, QueryPairTradingStrategyRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QuerySecuritiesRequest):
                    QuerySecurities(identity, QuerySecuritiesRequest.Parser.ParseFrom(body));
                    break;
                case nameof(ForceQueryRequest):
                    ForceQuery(identity, ForceQueryRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryMonitorRequest):
                    QueryMonitor(identity, QueryMonitorRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryTransferCashRequest):
                    QueryTransferCash(identity, QueryTransferCashRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryNonTradeableCashRecordRequest):
                    QueryNonTradeableCashRecord(identity, QueryNonTradeableCashRecordRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryUnusualTradeRequest):
                    QueryUnusualTrade(identity, QueryUnusualTradeRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryUnfinishedOrderRequest):
                    QueryUnfinishedOrder(identity, QueryUnfinishedOrderRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QuerySettledCashAndSecurityRecordRequest):
                    QuerySettledCashAndSecurityRecord(identity, QuerySettledCashAndSecurityRecordRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryOrderApprovalLogRequest):
                    QueryOrderApprovalLog(identity, QueryOrderApprovalLogRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryRealNavRequest):
                    QueryRealNav(identity, QueryRealNavRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryCollateralSecurityRequest):
                    QueryCollateralSecurity(identity, QueryCollateralSecurityRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryBorrowingSecurityRequest):
                    QueryBorrowingSecurity(identity, QueryBorrowingSecurityRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryRefApplyCompactRequest):
                    QueryRefApplyCompact(identity, QueryRefApplyCompactRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryFutureContractRequest):
                    QueryFutureContract(identity, QueryFutureContractRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryFutureAssetRequest):
                    QueryFutureAsset(identity, QueryFutureAssetRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryOptionRequest):
                    QueryOption(identity, QueryOptionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryOptionAssetRequest):
                    QueryOptionAsset(identity, QueryOptionAssetRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryIPOSecuritiesRequest):
                    QueryIPOSecurities(identity, QueryIPOSecuritiesRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryIPOQuotaRequest):
                    QueryIPOQuota(identity, QueryIPOQuotaRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryHistoryNewStockMatchNORequest):
                    QueryHistoryNewStockMatchNO(identity, QueryHistoryNewStockMatchNORequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryApplyingNewIPOResultRequest):
                    QueryApplyingNewIPOResult(identity, QueryApplyingNewIPOResultRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryShareholderMeetingRequest):
                    QueryShareholderMeeting(identity, QueryShareholderMeetingRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryMeetingProposalRequest):
                    QueryMeetingProposal(identity, QueryMeetingProposalRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryETFCreationTradeRequest):
                    QueryETFCreationTrade(identity, QueryETFCreationTradeRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryRedemptionTradeRequest):
                    QueryRedemptionTrade(identity, QueryRedemptionTradeRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryETFTradedInfoRequest):
                    QueryETFTradedInfo(identity, QueryETFTradedInfoRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryETFLegsRequest):
                    QueryETFLegs(identity, QueryETFLegsRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryOptionCombinationPositionRequest):
                    QueryOptionCombinationPosition(identity, QueryOptionCombinationPositionRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryCoveredSecuritiesTransferQtyRequest):
                    QueryCoveredSecuritiesTransferQty(identity, QueryCoveredSecuritiesTransferQtyRequest.Parser.ParseFrom(body));
                    break;
                case nameof(QueryCoveredSecuritiesRequest):
                    QueryCoveredSecurities(identity, QueryCoveredSecuritiesRequest.Parser.ParseFrom(body));
                    break;
                default:
                    if (!QueryNothingKept(identity, header.MsgName, body))
                    {
                        Unhandled(header);
                    }
                    break;
            }
        }

        /// <summary>
        /// The password arrives encrypted with the client's salt. A user frozen or cancelled in
        /// 用户管理 or 系统用户 (its record's Status) is refused. A success hands out a new session
        /// and the trading and query addresses ("ip:port", as the client's login address).
        /// </summary>
        private void Login(byte[] identity, LoginRequest request)
        {
            var response = new LoginResponse { ClientId = request.ClientId };
            var user = FindUser(request.ClientId);
            if (user == null || user.Password != Decrypt(request.Password))
            {
                response.IsSuccess = false;
                response.Text = "Wrong user or password.";
            }
            else if (!IsNormal(jsonTables.UserRecord(request.ClientId.ToString()), "Status"))
            {
                response.IsSuccess = false;
                response.Text = "User frozen or cancelled.";
            }
            else
            {
                int token = ++lastSessionToken;
                sessions[token] = user;
                response.IsSuccess = true;
                response.SessionToken = token;
                response.RandomFlag = random.Next(1, int.MaxValue);
                response.UserType = user.UserType;
                response.TradingUrl = string.Format("127.0.0.1:{0}", tradingPort);
                response.QueryUrl = string.Format("127.0.0.1:{0}", queryPort);
                clientLogins[token] = LoginStatus(request, response);
            }
            Send(managingSocket, identity, response);
        }

        /// <summary>
        /// UserPwdModify (HttpChannel.ModifyUserPwd): the user's new password arrives encrypted as
        /// the login's does, and the user's next login takes it. The reply carries no content: the
        /// client answers its subscribers with the UserInfo it sent.
        /// </summary>
        private string ModifyPassword(string body)
        {
            var content = JObject.Parse(body)["Content"] as JObject;
            var user = FindUser((int?)content?["UserID"] ?? 0);
            string password = Decrypt((string)content?["NewPassword"]);
            if (user == null || string.IsNullOrEmpty(password))
            {
                return JsonReply(body, "Unknown user or no new password.");
            }
            user.Password = password;
            return JsonReply(body, null);
        }

        private string Decrypt(string password)
        {
            try
            {
                return cryptor.OldDecrypt(password, salt);
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void Logout(byte[] identity, LogoutRequest request)
        {
            bool found = FindSession(request.SessionToken, request.ClientId) != null;
            sessions.Remove(request.SessionToken);
            var response = new LogoutResponse
            {
                SessionToken = request.SessionToken,
                ClientId = request.ClientId,
                IsSuccess = found,
                Text = found ? "" : "Not logged in."
            };
            Send(managingSocket, identity, response);
        }

        private void Handshake(RouterSocket socket, byte[] identity, TradingHandshakeRequest request)
        {
            bool found = FindSession(request.SessionToken, request.ClientId) != null;
            var response = new TradingHandshakeResponse
            {
                SessionToken = request.SessionToken,
                ClientId = request.ClientId,
                RequestId = request.RequestId,
                IsSuccess = found,
                ErrorMsg = found ? "" : "Not logged in.",
                TadingDay = TradingDay()
            };
            Send(socket, identity, response);
        }

        /// <summary>
        /// The user of a session, or null when the token is unknown or belongs to another client.
        /// </summary>
        private User FindSession(int sessionToken, int clientId)
        {
            User user;
            if (sessions.TryGetValue(sessionToken, out user) && user.ClientId == clientId)
            {
                return user;
            }
            return null;
        }

        private static int TradingDay()
        {
            return int.Parse(DateTime.Now.ToString("yyyyMMdd"));
        }

        private static long Now()
        {
            return long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
        }
    }
}

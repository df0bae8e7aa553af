/*
 * Runs a session with a trading back end over three request sockets. Login opens the managing
 * connection and sends the encrypted credentials. It then blocks until Dispatch stores the answer,
 * and opens and handshakes the trading and query connections in turn. After that, orders and
 * cancels go out on the trading socket and queries on the query socket, each stamped with
 * sessionId and clientId. Every socket feeds Socket_MessageReceived, whose Dispatch wakes a
 * waiting call, builds TRX objects for the GALRETRASpi, or calls the virtual hooks. Connection
 * events keep the connected flags that the Check methods test, and CloseSockets resets sockets and
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using com.cytatix.jalratra.api;
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.api;
using com.dalbevan.galretra.api.Socket;
using com.galretra.api.impl;
using Google.Protobuf;
using log4net;
using ZeroMQ;

namespace com.galretra.api
{
    /// <summary>
    /// Client of the trading back end. Login connects the managing socket to the login address,
    /// and after a successful login the trading and query sockets to the addresses the server hands
    /// out. Requests are sent without waiting for replies; replies and pushes from all three
    /// sockets arrive on their read threads and go to the registered GALRETRASpi, or, where no
    /// callback fits, to the virtual hooks a subclass overrides.
    /// </summary>
    public class GALRETRAApi
    {
        /// <summary>
        /// How long Login and Logout wait for a socket to connect and for the server's answer.
        /// </summary>
        private const int ConnectTimeoutMs = 5000;
        /// <summary>
        /// This 10-second limit covers each wait for a server message: the login answer, each
        /// handshake answer and the logout answer. With the 5-second connect limit for each of the
        /// three sockets, a slow but successful Login can block for up to about 3 × 5 + 3 × 10 = 45
        /// seconds.
        /// </summary>
        private const int ResponseTimeoutMs = 10000;

        /// <summary>
        /// Records the exceptions that are wrapped or swallowed instead of passed on unchanged.
        /// These are failures that are not a GALRETRAException, errors while disposing sockets, and
        /// exceptions thrown on socket threads by callbacks or hooks.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("GALRETRAApi");

        /// <summary>
        /// Chooses where login results go: OnUILoginSuccess/OnUILoginFailure instead of
        /// spi.OnLogin. It is also sent as IsUi at login and as IsFromUi on most queries. Nothing
        /// in this class assigns it, so it stays false unless a subclass sets it.
        /// </summary>
        protected bool isUI;
        /// <summary>
        /// Holds the SessionToken from a successful LoginResponse. It is stored before the
        /// handshakes, which send it, and every later request carries it as SessionToken.
        /// </summary>
        protected int sessionId;
        /// <summary>
        /// Copied from the login request once the server accepts it, and sent as ClientId on the
        /// handshakes and every later request.
        /// </summary>
        protected int clientId;
        protected Cryptor crying = new Cryptor();
        /// <summary>
        /// Login encrypts the password with crying.OldEncrypt and this salt. Cryptor derives its
        /// AES key and IV from the salt, so changing this value changes the text the server
        /// receives for the same password.
        /// </summary>
        protected string salt = "GALRETRA";

        /// <summary>
        /// Written by Socket_ConnectionStateChanged on socket threads and read by the
        /// Check...ConnStatus methods on the caller's thread. Being volatile, each write is seen by
        /// the other thread without a lock. CloseSockets sets all three back to false.
        /// </summary>
        protected volatile bool isTradingConnected;
        protected volatile bool isQueryingConnected;
        protected volatile bool isManagingConnected;
        /// <summary>
        /// Created by CreateSocket and stored here before Initialize is called.
        /// Socket_ConnectionStateChanged tells the servers apart by comparing its sender with these
        /// references, so an unassigned socket's events would be ignored.
        /// </summary>
        protected RequestClientSocket tradingSocket;
        protected RequestClientSocket querySocket;
        protected RequestClientSocket managingSocket;

        /// <summary>
        /// May stay null, because every spi callback is made through ?.; without Register, results
        /// are dropped, except that UI login results still reach the hooks. Register before Login
        /// so the managing socket's OnConnected and a non-UI login result are not lost.
        /// </summary>
        private GALRETRASpi spi;
        /// <summary>
        /// Set true only at the very end of a fully successful Login, after both handshakes, and
        /// set false by Logout. CheckLoginStatus tests it before every request.
        /// </summary>
        private volatile bool isLogin;
        /// <summary>
        /// Kept so connection events can name the server they concern. managingUrl comes from the
        /// login request; the trading and query addresses come from the LoginResponse.
        /// </summary>
        private string managingUrl, tradingUrl, queryUrl;
        /// <summary>
        /// Each answer is written by Dispatch on a socket thread just before the matching event
        /// below is set. The waiting thread reads it only after Wait returns true.
        /// </summary>
        private LoginResponse loginResponse;
        private LogoutResponse logoutResponse;
        private TradingHandshakeResponse handshakeResponse;
        /// <summary>
        /// Each event is reset before its request goes out and set by Dispatch when the answer
        /// arrives. Resetting first matters in both directions. A Set left over from an earlier
        /// call would make Wait return at once with the old answer. Resetting after sending could
        /// erase a reply that had already come in.
        /// </summary>
        private readonly ManualResetEventSlim loginAnswered = new ManualResetEventSlim(false);
        private readonly ManualResetEventSlim logoutAnswered = new ManualResetEventSlim(false);
        private readonly ManualResetEventSlim handshakeAnswered = new ManualResetEventSlim(false);

        public bool IsLogin
        {
            get { return isLogin; }
        }

        /// <summary>
        /// Replaces any earlier spi. Call it before Login to receive the connection and login
        /// callbacks.
        /// </summary>
        public void Register(GALRETRASpi spi)
        {
            this.spi = spi;
        }

        /// <summary>
        /// Returns once the login has been answered and the trading and query servers have taken
        /// the session: IsLogin then tells the result, which has also gone to
        /// OnUILoginSuccess/OnUILoginFailure (UI) or spi.OnLogin. A socket that does not connect,
        /// or a server that does not answer, throws a GALRETRAException saying "Timeout".
        /// </summary>
        public void Login(TRXLoginRequest request)
        {
            // Runs before any socket is created, so a request rejected here leaves nothing to
            // close.
            Utils.Check(request);
            if (string.IsNullOrEmpty(request.LoginURL))
            {
                throw new GALRETRAException("No login url.");
            }

            // A failure while connecting, sending or waiting closes whatever sockets exist. A
            // GALRETRAException, such as a connect or answer timeout, is rethrown unchanged;
            // anything else is logged and wrapped with its message.
            try
            {
                // Reset comes before the socket is even created, so no answer to this login can
                // arrive before the event is cleared.
                loginAnswered.Reset();
                managingUrl = request.LoginURL;
                // The field is assigned before Initialize so that the Connected event from this
                // socket is recognised and sets isManagingConnected.
                managingSocket = CreateSocket();
                managingSocket.Initialize("tcp://" + managingUrl);
                // WaitConnected polls the socket and throws a "Connect Timeout" GALRETRAException
                // once 5 seconds have passed without a connection.
                WaitConnected(managingSocket, managingUrl);

                LoginRequest req = new LoginRequest();
                req.ClientId = request.ClientId;
                // A null password is encrypted as the empty string, not sent as null, because
                // OldEncrypt returns null only for null text.
                req.Password = crying.OldEncrypt(request.Password ?? "", salt);
                // Null IP, MAC, hard drive and text become empty strings; the generated protobuf
                // string setters reject null.
                req.Ip = request.IP ?? "";
                req.Mac = request.MAC ?? "";
                req.HardDrive = request.HardDrive ?? "";
                req.Text = request.Text ?? "";
                req.IsUi = isUI;
                // The send does not wait for a reply. The answer comes back through
                // Socket_MessageReceived and Dispatch, which store loginResponse and set
                // loginAnswered.
                EncodingUtils.SendProtoMessage(req, managingSocket);
                // Blocks the calling thread for up to 10 seconds. If the wait times out, the
                // GALRETRAException thrown here goes through the catch below, which closes the
                // managing socket.
                if (!loginAnswered.Wait(ResponseTimeoutMs))
                {
                    throw new GALRETRAException("Login Timeout: no answer from " + managingUrl + ".");
                }
            }
            catch (Exception ex)
            {
                // Also clears the connected flags, so a later request fails its connection check
                // instead of using a half-open socket.
                CloseSockets();
                if (ex is GALRETRAException)
                {
                    throw;
                }
                Logger.Error(ex.Message, ex);
                throw new GALRETRAException(ex.Message, ex);
            }

            // A refused login closes the managing socket and reports the server's Text through
            // LoginFailed. Login then returns normally, so callers learn the outcome from IsLogin
            // or the callback, not from an exception.
            LoginResponse response = loginResponse;
            if (!response.IsSuccess)
            {
                CloseSockets();
                LoginFailed(response.Text);
                return;
            }

            string error;
            try
            {
                // The token and client id are stored before the handshakes because Handshake sends
                // both.
                sessionId = response.SessionToken;
                clientId = request.ClientId;
                tradingUrl = response.TradingUrl;
                queryUrl = response.QueryUrl;
                // The field is assigned before Handshake initialises the socket, for the same
                // reason as the managing socket: connection events are matched against the field.
                tradingSocket = CreateSocket();
                // The query server is handshaken only when the trading one returned no error. Both
                // handshakes share handshakeAnswered and handshakeResponse, so they must run one
                // after the other, never at the same time.
                error = Handshake(tradingSocket, tradingUrl);
                if (error == null)
                {
                    querySocket = CreateSocket();
                    error = Handshake(querySocket, queryUrl);
                }
            }
            catch (Exception ex)
            {
                CloseSockets();
                if (ex is GALRETRAException)
                {
                    throw;
                }
                Logger.Error(ex.Message, ex);
                throw new GALRETRAException(ex.Message, ex);
            }
            // A handshake refusal closes all three sockets, including the managing one whose login
            // had succeeded, and reports the server's ErrorMsg as the login failure.
            if (error != null)
            {
                CloseSockets();
                LoginFailed(error);
                return;
            }

            // isLogin is set before the success callbacks so a handler can send requests at once;
            // CheckLoginStatus would otherwise reject them.
            isLogin = true;
            if (isUI)
            {
                OnUILoginSuccess(response);
            }
            else
            {
                // A non-UI caller gets a result built here, with the session token as SessionID
                // and an empty ErrorMessage. A UI caller instead gets the server's full
                // LoginResponse.
                TRXLoginResponse result = new TRXLoginResponse();
                result.IsSuccess = true;
                result.SessionID = sessionId;
                result.ErrorMessage = "";
                spi?.OnLogin(result);
            }
        }

        /// <summary>
        /// Connects the socket and waits for the server to accept the session on it; returns the
        /// server's error, or null. The answer also goes to OnExtraProtoMessage.
        /// </summary>
        private string Handshake(RequestClientSocket socket, string url)
        {
            // Reset before the socket is initialised, so an earlier handshake answer cannot
            // satisfy this wait.
            handshakeAnswered.Reset();
            socket.Initialize("tcp://" + url);
            WaitConnected(socket, url);
            TradingHandshakeRequest handshake = new TradingHandshakeRequest();
            handshake.SessionToken = sessionId;
            handshake.ClientId = clientId;
            EncodingUtils.SendProtoMessage(handshake, socket);
            if (!handshakeAnswered.Wait(ResponseTimeoutMs))
            {
                throw new GALRETRAException("Handshake Timeout: no answer from " + url + ".");
            }
            // For example, if the trading server answers IsSuccess false with an ErrorMsg, that
            // text is returned and Login reports it as the failure. A true answer returns null and
            // Login goes on to the query server.
            return handshakeResponse.IsSuccess ? null : handshakeResponse.ErrorMsg;
        }

        /// <summary>
        /// Routes a failure the same way as a success, to the UI hook or to spi.OnLogin with
        /// IsSuccess false and the given message.
        /// </summary>
        private void LoginFailed(string message)
        {
            if (isUI)
            {
                OnUILoginFailure(message);
            }
            else
            {
                TRXLoginResponse result = new TRXLoginResponse();
                result.IsSuccess = false;
                result.ErrorMessage = message;
                spi?.OnLogin(result);
            }
        }

        /// <summary>
        /// Waits for the server to confirm the logout (or for the timeout), reports it through
        /// spi.OnLogout and closes the sockets; the API is logged out afterwards in any case.
        /// </summary>
        public void Logout()
        {
            // Throws when not logged in, so a second Logout after a successful one raises a
            // GALRETRAException.
            CheckLoginStatus();
            bool answered;
            try
            {
                // Reset before the request goes out, so only the answer to this logout can satisfy
                // the wait.
                logoutAnswered.Reset();
                LogoutRequest req = new LogoutRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                // The managing connection is checked inside the try, so a lost connection still
                // ends the session: the catch clears isLogin and closes the sockets before
                // rethrowing.
                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(req, managingSocket);
                // A timeout is not an exception here. After 10 seconds answered is false, and the
                // logout is still completed locally below.
                answered = logoutAnswered.Wait(ResponseTimeoutMs);
            }
            catch (Exception ex)
            {
                isLogin = false;
                CloseSockets();
                if (ex is GALRETRAException)
                {
                    throw;
                }
                Logger.Error(ex.Message, ex);
                throw new GALRETRAException(ex.Message, ex);
            }

            // isLogin is cleared and the sockets closed before OnLogout is called, so the callback
            // sees the API already logged out and can start a new Login.
            isLogin = false;
            CloseSockets();
            if (answered)
            {
                // Passes on the server's own verdict and text.
                spi?.OnLogout(logoutResponse.IsSuccess, logoutResponse.Text);
            }
            else
            {
                // With no answer, the callback reports failure with "Logout Timeout.", although
                // the local session has already ended.
                spi?.OnLogout(false, "Logout Timeout.");
            }
        }

        public void PlaceOrder(TRXSingleOrder order)
        {
            // The login check comes first, so a call while logged out throws before the order is
            // looked at.
            CheckLoginStatus();
            Utils.Check(order);
            try
            {
                NewOrderSingle req = new NewOrderSingle();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                // ClOrdId is the caller's own order id. Execution reports carry it back, or carry
                // it as OrigClOrdId for cancels, and HandleExecutionReport uses it to fill
                // ClientOrderID.
                req.ClOrdId = order.ClientOrderID;
                req.Account = order.TradeUnit;
                req.ExDestination = Utils.Convert(order.Market);
                req.Symbol = order.Symbol;
                req.SecurityType = Utils.GetSecurityType(order.Market);
                req.Side = Utils.Convert(order.Side);
                req.OpenClose = Utils.Convert(order.OpenClose);
                req.OrderQty = order.Quantity;
                req.OrderType = Utils.Convert(order.PriceType);
                req.Price = order.Price;
                req.HedgeFlag = Utils.Convert(order.HedgeFlag);
                req.IsCovered = order.IsCovered;
                // The optional values (algo parameters, contract id and the extended string
                // fields) are set only when present. For the strings, this also keeps null away
                // from the protobuf setters.
                if (order.AlgoParameters != null)
                {
                    req.AlgoParams = Utils.Convert(order.AlgoParameters);
                }
                req.CreditPositionType = Utils.Convert(order.CreditPositionType);
                req.HkOrderLotType = Utils.Convert(order.HKStockLotType);
                if (!string.IsNullOrEmpty(order.ContractID))
                {
                    req.ContractId = order.ContractID;
                }

                // The extended order also names its instruction, stock account, strategy and its
                // extra and block trading types.
                TRXSingleOrderEx orderEx = order as TRXSingleOrderEx;
                if (orderEx != null)
                {
                    req.InstructionId = orderEx.InstructionId;
                    if (!string.IsNullOrEmpty(orderEx.StockAccount))
                    {
                        req.StockAccount = orderEx.StockAccount;
                    }
                    if (!string.IsNullOrEmpty(orderEx.StrategyID))
                    {
                        req.StrategyId = orderEx.StrategyID;
                    }
                    req.ExtraTradingType = Utils.Convert(orderEx.ExtraTradingType);
                    req.BlockTradeType = Utils.Convert(orderEx.BlockTradeType);
                }
                // The connection check runs inside the try; its GALRETRAException is caught by the
                // first catch and rethrown as it is, not wrapped.
                CheckTradingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.tradingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other failure while building or sending, for example from a Utils.Convert
                // call, is logged and wrapped in a GALRETRAException carrying the same message.
                Logger.Error(ex.Message, ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// All legs go out in one NewOrderList; the basket is named by ClientBasketID.
        /// </summary>
        public void PlaceBasketOrder(TRXBasketOrder basket)
        {
            CheckLoginStatus();
            Utils.Check(basket);
            // Both the basket and its leg collection are checked before anything is built.
            Utils.Check(basket.Legs);
            try
            {
                NewOrderList req = new NewOrderList();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = basket.TradeUnit;
                // ClientListId names the basket on the client side. Execution reports carry it
                // back as ClientListId, which becomes ClientBasketID in the order and trade
                // reports.
                req.ClientListId = basket.ClientBasketID;
                if (basket.AlgoParameters != null)
                {
                    req.AlgoParams = Utils.Convert(basket.AlgoParameters);
                }
                // Each leg becomes one NewOrderListLeg, in the order of basket.Legs, and keeps its
                // own ClientOrderID.
                foreach (TRXBasketLeg leg in basket.Legs)
                {
                    NewOrderListLeg order = new NewOrderListLeg();
                    order.ExDestination = Utils.Convert(leg.Market);
                    order.Symbol = leg.Symbol;
                    order.SecurityType = Utils.GetSecurityType(leg.Market);
                    order.Side = Utils.Convert(leg.Side);
                    order.OrderQty = leg.Quantity;
                    order.OrderType = Utils.Convert(leg.PriceType);
                    order.Price = leg.Price;
                    order.HkOrderLotType = Utils.Convert(leg.HKStockLotType);
                    order.CreditPositionType = Utils.Convert(leg.CreditPositionType);
                    if (!string.IsNullOrEmpty(leg.StockAccount))
                    {
                        order.StockAccount = leg.StockAccount;
                    }
                    order.ClOrdId = leg.ClientOrderID;
                    // Only an extended leg supplies open/close, hedge flag, covered flag, contract
                    // and strategy. A plain leg leaves those fields at their protobuf defaults.
                    TRXBasketLegEx legEx = leg as TRXBasketLegEx;
                    if (legEx != null)
                    {
                        order.OpenClose = Utils.Convert(legEx.OpenClose);
                        order.HedgeFlag = Utils.Convert(legEx.HedgeFlag);
                        order.IsCovered = legEx.IsCovered;
                        if (!string.IsNullOrEmpty(legEx.ContractID))
                        {
                            order.ContractId = legEx.ContractID;
                        }
                        if (!string.IsNullOrEmpty(legEx.StrategyID))
                        {
                            order.StrategyId = legEx.StrategyID;
                        }
                    }
                    req.Orders.Add(order);
                }
                CheckTradingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.tradingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        public void CancelOrder(TRXOrderCancelRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            // A cancel names the order by the server's OrderID, not the client id. Its outcome
            // comes back either as an execution report with status Canceled or as an
            // OrderActionReject, which Dispatch sends to spi.OnCancelReject.
            OrderActionRequest req = new OrderActionRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.OrderId = request.OrderID;
            req.ActionType = OrderActionType.CancelAction;
            // Send runs the trading connection check before its try, so a missing connection
            // throws the check's own GALRETRAException.
            Send(req, CheckTradingConnStatus, tradingSocket);
        }

        public void CancelBasketOrder(TRXBasketCancelRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            OrderActionRequest req = new OrderActionRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            // A basket cancel fills ListId instead of OrderId, so the request is addressed to the
            // whole basket.
            req.ListId = request.BasketID;
            req.ActionType = OrderActionType.CancelAction;
            Send(req, CheckTradingConnStatus, tradingSocket);
        }

        public void QueryOrder(TRXOrderQueryRequest request)
        {
            // The public queries pass 0 as the company id, which is sent as CustomerId. Their
            // answers come back as lists that Dispatch turns into the matching spi callbacks.
            InternalQueryOrder(request, 0, QueryOrderType.CommonOrder);
        }

        public void QueryTrade(TRXTradeQueryRequest request)
        {
            InternalQueryTrade(request, 0);
        }

        public void QueryPosition(TRXPositionQueryRequest request)
        {
            // QueryPosition and QueryStandardCouponPosition differ only in PositionType. The
            // reply's PositionType then decides whether spi.OnQueryPosition or
            // spi.OnQueryStandardCouponPosition receives it.
            InternalQueryPosition(request, 0, QueryPositionType.NormalPostionType);
        }

        public void QueryStandardCouponPosition(TRXPositionQueryRequest request)
        {
            InternalQueryPosition(request, 0, QueryPositionType.StandardSecuritiesType);
        }

        public void QueryBalance(TRXBalanceQueryRequest request)
        {
            InternalQueryBalance(request, 0);
        }

        public void QueryCreditAsset(TRXCreditAssetQueryRequest request)
        {
            // isHistory is false, so the default times passed here are not put into the request.
            InternalQueryCreditAsset(request, 0, false, default(DateTime), default(DateTime));
        }

        public void QuerySecurityLiability(TRXSecurityLiabilityQueryRequest request)
        {
            // The liability queries take the times before the company id and the history flag
            // last, unlike InternalQueryCreditAsset; keep the argument order in mind when calling
            // them.
            InternalQuerySecurityLiability(request, default(DateTime), default(DateTime), 0, false);
        }

        public void QueryFinancingLiability(TRXFinancingLiabilityQueryRequest request)
        {
            InternalQueryFinancingLiability(request, default(DateTime), default(DateTime), 0, false);
        }

        public void QueryFutureContracts(TRXFutureContractQueryRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryFutureContractRequest req = new QueryFutureContractRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = request.RequestID;
            // Future contracts are not asked for per account, so no Account is set. The answer
            // comes back as a FutureContractList for spi.OnQueryFutureContracts.
            req.IsFromUi = isUI;
            SendQuery(req);
        }

        /// <summary>
        /// The status comes back as the monitor list of the trade units' connection states, each
        /// of which goes to spi.OnTradeUnitStatus; the monitor query names no trade unit.
        /// </summary>
        public void QueryTradeUnitStatus(TRXTradeUnitStatusQueryRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryMonitorRequest req = new QueryMonitorRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = request.RequestID;
            // The monitor query asks for the account connection-state messages. Dispatch passes
            // each returned state to spi.OnTradeUnitStatus.
            req.MessageType = MonitorMessageType.AccountConnStateMsgType;
            SendQuery(req);
        }

        #region Connection checks

        protected void CheckLoginStatus()
        {
            // Every request starts with this check, so nothing is sent before Login succeeds or
            // after Logout.
            if (!isLogin)
            {
                throw new GALRETRAException("Not logged in.");
            }
        }

        protected void CheckTradingConnStatus()
        {
            // A socket that exists but whose last reported state is not Connected also fails. The
            // flag turns true again when the socket reports Connected.
            if (tradingSocket == null || !isTradingConnected)
            {
                throw new GALRETRAException("Not connected to the trading server.");
            }
        }

        protected void CheckQueryingConnStatus()
        {
            if (querySocket == null || !isQueryingConnected)
            {
                throw new GALRETRAException("Not connected to the query server.");
            }
        }

        protected void CheckManagingConnStatus()
        {
            if (managingSocket == null || !isManagingConnected)
            {
                throw new GALRETRAException("Not connected to the managing server.");
            }
        }

        protected void CheckAuthConnStatus()
        {
            // The login connection goes through the managing socket, so this check is the same as
            // CheckManagingConnStatus.
            CheckManagingConnStatus();
        }

        #endregion

        #region Queries shared with ManagingConnection

        /// <summary>
        /// Subclasses can pass a company id, sent as CustomerId, and an order type. The public
        /// QueryOrder passes 0 and CommonOrder; Dispatch hands only CommonOrder live lists to
        /// spi.OnQueryOrder.
        /// </summary>
        protected void InternalQueryOrder(TRXOrderQueryRequest request, int companyId, QueryOrderType orderType)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryOrderRequest req = new QueryOrderRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            req.OrderType = orderType;
            SendQuery(req);
        }

        protected void InternalQueryHistoryOrders(TRXOrderQueryRequest request, DateTime fromTime, DateTime endTime, int companyId, QueryOrderType orderType)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryHistoryOrderRequest req = new QueryHistoryOrderRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            // The time range is written with Utils.ToyyyyMMddHHmmssfff. Order, trade, position and
            // cash lists marked IsHistory skip the spi callbacks in Dispatch and reach
            // OnExtraProtoMessage.
            req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
            req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            req.OrderType = orderType;
            SendQuery(req);
        }

        protected void InternalQueryBalance(TRXBalanceQueryRequest request, int companyId)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryCashRequest req = new QueryCashRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            SendQuery(req);
        }

        protected void InternalQueryHistoryBalance(TRXBalanceQueryRequest request, DateTime fromTime, DateTime endTime, int companyId)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryHistoryCashRequest req = new QueryHistoryCashRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
            req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            SendQuery(req);
        }

        protected void InternalQueryPosition(TRXPositionQueryRequest request, int companyId, QueryPositionType positionType)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryPositionRequest req = new QueryPositionRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            // The symbol is set only when given, which also keeps null from the protobuf setter.
            if (!string.IsNullOrEmpty(request.Symbol))
            {
                req.Symbol = request.Symbol;
            }
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            req.PositionType = positionType;
            SendQuery(req);
        }

        protected void InternalQueryHistoryPosition(TRXPositionQueryRequest request, DateTime fromTime, DateTime endTime, int companyId)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryHistoryPositionRequest req = new QueryHistoryPositionRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
            req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            if (!string.IsNullOrEmpty(request.Symbol))
            {
                req.Symbol = request.Symbol;
            }
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            SendQuery(req);
        }

        protected void InternalQueryTrade(TRXTradeQueryRequest request, int companyId)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryTradeRequest req = new QueryTradeRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            SendQuery(req);
        }

        protected void InternalQueryHistoryTrade(TRXTradeQueryRequest request, DateTime fromTime, DateTime endTime, int companyId)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryHistoryTradeRequest req = new QueryHistoryTradeRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
            req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            SendQuery(req);
        }

        protected void InternalQueryCreditAsset(TRXCreditAssetQueryRequest request, int companyId, bool isHistory, DateTime fromTime, DateTime endTime)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryCreditAssetRequest req = new QueryCreditAssetRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.IsFromUi = isUI;
            req.CustomerId = companyId;
            // The history flag is always sent; the time range is sent only with it. The public
            // QueryCreditAsset passes false and default times.
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        protected void InternalQuerySecurityLiability(TRXSecurityLiabilityQueryRequest request, DateTime fromTime, DateTime endTime, int companyId, bool isHistory)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QuerySecurityLiabilityRequest req = new QuerySecurityLiabilityRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.IsFromUi = isUI;
            if (!string.IsNullOrEmpty(request.Symbol))
            {
                req.Symbol = request.Symbol;
            }
            req.CustomerId = companyId;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        protected void InternalQueryFinancingLiability(TRXFinancingLiabilityQueryRequest request, DateTime fromTime, DateTime endTime, int companyId, bool isHistory)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryFinancingLiabilityRequest req = new QueryFinancingLiabilityRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.IsFromUi = isUI;
            if (!string.IsNullOrEmpty(request.Symbol))
            {
                req.Symbol = request.Symbol;
            }
            req.CustomerId = companyId;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        protected void InternalQueryBorrowingSecurity(TRXBorrowingSecurityQueryRequest request, int companyId)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryBorrowingSecurityRequest req = new QueryBorrowingSecurityRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            SendQuery(req);
        }

        protected void InternalQueryCreditCashRepay(TRXCreditCashQueryRequest request, int companyId)
        {
            // The live and history cash-repay queries share one builder, differing only in the
            // history flag and the times.
            SendCashRepayQuery(request, false, default(DateTime), default(DateTime), companyId);
        }

        protected void InternalHistoryQueryCreditCashRepay(TRXCreditCashQueryRequest request, DateTime fromTime, DateTime endTime, int companyId)
        {
            SendCashRepayQuery(request, true, fromTime, endTime, companyId);
        }

        private void SendCashRepayQuery(TRXCreditCashQueryRequest request, bool isHistory, DateTime fromTime, DateTime endTime, int companyId)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QueryCashRepayRequest req = new QueryCashRepayRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            SendQuery(req);
        }

        protected void InternalQueryCreditSecurityRepay(TRXCreditSecurityQueryRequest request, int companyId)
        {
            // The live and history security-repay queries share one builder in the same way as the
            // cash-repay pair.
            SendSecurityRepayQuery(request, false, default(DateTime), default(DateTime), companyId);
        }

        protected void InternalHistoryQueryCreditSecurityRepay(TRXCreditSecurityQueryRequest request, DateTime fromTime, DateTime endTime, int companyId)
        {
            SendSecurityRepayQuery(request, true, fromTime, endTime, companyId);
        }

        private void SendSecurityRepayQuery(TRXCreditSecurityQueryRequest request, bool isHistory, DateTime fromTime, DateTime endTime, int companyId)
        {
            CheckLoginStatus();
            Utils.Check(request);
            QuerySecurityRepayRequest req = new QuerySecurityRepayRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = request.TradeUnit;
            req.RequestId = request.RequestID;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            req.CustomerId = companyId;
            req.IsFromUi = isUI;
            SendQuery(req);
        }

        /// <summary>
        /// Takes raw ids instead of a request object, so only the login check runs before the
        /// request is built.
        /// </summary>
        protected void InternalQueryTransferCash(long requestId, int account, int customerId, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            QueryTransferCashRequest req = new QueryTransferCashRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.Account = account;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            req.CustomerId = customerId;
            SendQuery(req);
        }

        protected void InternalQueryNonTradeableCashRecord(long requestId, int account, DateTime fromTime, DateTime endTime, bool isHistory, int customerId)
        {
            CheckLoginStatus();
            QueryNonTradeableCashRecordRequest req = new QueryNonTradeableCashRecordRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.Account = account;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            req.CustomerId = customerId;
            SendQuery(req);
        }

        protected void InternelQueryOptionAssetRequest(long requestId, int tradeUnit, DateTime fromTime, DateTime endTime, int companyId, bool isHistory)
        {
            CheckLoginStatus();
            QueryOptionAssetRequest req = new QueryOptionAssetRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.IsFromUi = isUI;
            req.Account = tradeUnit;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            req.CustomerId = companyId;
            SendQuery(req);
        }

        protected void InternalQueryOptionCombinationPositionRequest(long requestId, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            QueryOptionCombinationPositionRequest req = new QueryOptionCombinationPositionRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.IsFromUi = isUI;
            req.Account = tradeUnit;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        protected void InternalOptionStrategyCombinationSplitOrderRequest(long requestId, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            OptionStrategyCombinationSplitOrderRequest req = new OptionStrategyCombinationSplitOrderRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.IsFromUi = isUI;
            req.Account = tradeUnit;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        protected void InternalOptionCombinationExerciseOrderRequest(long requestId, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            OptionCombinationExerciseOrderRequest req = new OptionCombinationExerciseOrderRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.IsFromUi = isUI;
            req.Account = tradeUnit;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        /// <summary>
        /// The ordinary stock account is optional text and is set only when given; the option
        /// account is always set.
        /// </summary>
        protected void InternalQueryCoveredSecuritiesTransferRequest(long requestId, string normalTradeAccount, int optionTradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            QueryCoveredSecuritiesTransferRequest req = new QueryCoveredSecuritiesTransferRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.IsFromUi = isUI;
            if (!string.IsNullOrEmpty(normalTradeAccount))
            {
                req.CommonStockAccount = normalTradeAccount;
            }
            req.OptionAccount = optionTradeUnit;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        protected void InternalQueryCoveredSecuritiesRequest(long requestId, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            QueryCoveredSecuritiesRequest req = new QueryCoveredSecuritiesRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.IsFromUi = isUI;
            req.Account = tradeUnit;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        protected void InternalQueryOptionExerciseDebtRequest(long requestId, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            QueryOptionExerciseDebtRequest req = new QueryOptionExerciseDebtRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.IsFromUi = isUI;
            req.Account = tradeUnit;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        protected void InternalQueryOptionExerciseDeliveryRequest(long requestId, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            QueryOptionExerciseDeliveryRequest req = new QueryOptionExerciseDeliveryRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.IsFromUi = isUI;
            req.Account = tradeUnit;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        protected void InternalQueryOptionExerciseAssignRequest(long requestId, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            QueryOptionExerciseAssignRequest req = new QueryOptionExerciseAssignRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.IsFromUi = isUI;
            req.Account = tradeUnit;
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        protected void InternalQueryOptionExerciseGapRequest(long requestId, int tradeUnit, string csRealAccount, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            QueryOptionExerciseGapRequest req = new QueryOptionExerciseGapRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.RequestId = requestId;
            req.IsFromUi = isUI;
            req.Account = tradeUnit;
            // The real account is set only when given, which also keeps null from the protobuf
            // setter.
            if (!string.IsNullOrEmpty(csRealAccount))
            {
                req.CsRealAccount = csRealAccount;
            }
            req.IsHistory = isHistory;
            if (isHistory)
            {
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            }
            SendQuery(req);
        }

        /// <summary>
        /// This query always carries a time range; it has no history flag.
        /// </summary>
        protected void InternalQueryUnusualTradeRequest(long requestId, int customerId, int tradeUnit, DateTime fromTime, DateTime endTime)
        {
            CheckLoginStatus();
            QueryUnusualTradeRequest req = new QueryUnusualTradeRequest();
            req.SessionToken = sessionId;
            req.ClientId = clientId;
            req.Account = tradeUnit;
            req.RequestId = requestId;
            req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
            req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
            req.CustomerId = customerId;
            SendQuery(req);
        }

        /// <summary>
        /// Every query goes out on the query socket after CheckQueryingConnStatus.
        /// </summary>
        private void SendQuery(IMessage req)
        {
            Send(req, CheckQueryingConnStatus, querySocket);
        }

        /// <summary>
        /// Sends once the connection check passes; a failure other than a GALRETRAException is
        /// logged and wrapped in one.
        /// </summary>
        private void Send(IMessage req, Action checkConnection, RequestClientSocket socket)
        {
            // The connection check runs before the try, so its GALRETRAException reaches the
            // caller unlogged. Only failures of the send itself are logged and wrapped.
            checkConnection();
            try
            {
                EncodingUtils.SendProtoMessage(req, socket);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        #endregion

        #region Hooks for subclasses

        /// <summary>
        /// Every proto message that has no GALRETRASpi callback: history and UI lists, collateral
        /// and strategy reports, monitor pushes, handshake answers and so on.
        /// </summary>
        protected virtual void OnExtraProtoMessage(IMessage msg)
        {
        }

        /// <summary>
        /// Called for each decoded JsonMessage. Like the other hooks it runs on a socket's read
        /// thread; an exception thrown from it is caught and logged in Socket_MessageReceived.
        /// </summary>
        protected virtual void OnExtraJsonMessage(JsonMessage msg)
        {
        }

        /// <summary>
        /// A UI login reports here instead of spi.OnLogin; result is the server's answer.
        /// </summary>
        protected virtual void OnUILoginSuccess(LoginResponse result)
        {
        }

        /// <summary>
        /// Receives either the login server's Text or a handshake server's ErrorMsg.
        /// </summary>
        protected virtual void OnUILoginFailure(string message)
        {
        }

        #endregion

        #region Sockets

        private RequestClientSocket CreateSocket()
        {
            // All sockets share the ZeroMQ context held by ContextManager. Both handlers are
            // attached here, before Initialize, so the first Connected event and the first reply
            // are not missed.
            RequestClientSocket socket = new RequestClientSocket(ContextManager.Manager().Context);
            socket.MessageReceived += Socket_MessageReceived;
            socket.ConnectionStateChanged += Socket_ConnectionStateChanged;
            return socket;
        }

        private static void WaitConnected(RequestClientSocket socket, string url)
        {
            // Polls every 10 ms. For example, a socket that connects after 2.3 seconds returns
            // after about 230 polls, while one still unconnected once more than 5000 ms have
            // passed throws a "Connect Timeout" GALRETRAException naming the URL.
            Stopwatch watch = Stopwatch.StartNew();
            while (!socket.IsConnected)
            {
                if (watch.ElapsedMilliseconds > ConnectTimeoutMs)
                {
                    throw new GALRETRAException("Connect Timeout: " + url + ".");
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The handlers are taken off first, so closing reports no disconnection.
        /// </summary>
        private void CloseSockets()
        {
            // The array takes the three fields as they are now, and null entries are skipped. This
            // lets the method run after a login that created only the managing socket.
            foreach (RequestClientSocket socket in new[] { managingSocket, tradingSocket, querySocket })
            {
                if (socket == null)
                {
                    continue;
                }
                socket.MessageReceived -= Socket_MessageReceived;
                socket.ConnectionStateChanged -= Socket_ConnectionStateChanged;
                try
                {
                    // A failed Dispose is logged and the loop goes on, so the remaining sockets
                    // are still closed.
                    socket.Dispose();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                }
            }
            // With fields and flags reset, every Check...ConnStatus fails until the next Login
            // creates new sockets.
            managingSocket = tradingSocket = querySocket = null;
            isManagingConnected = isTradingConnected = isQueryingConnected = false;
        }

        private void Socket_ConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            // Any state other than Connected counts as a disconnection.
            bool connected = e.NewState == ConnectionState.Connected;
            TRXServerType serverType;
            string url;
            // Events are matched to a server by reference against the current socket fields.
            if (sender == managingSocket)
            {
                isManagingConnected = connected;
                serverType = TRXServerType.Authentification;
                url = managingUrl;
            }
            else if (sender == tradingSocket)
            {
                isTradingConnected = connected;
                serverType = TRXServerType.Trading;
                url = tradingUrl;
            }
            else if (sender == querySocket)
            {
                isQueryingConnected = connected;
                serverType = TRXServerType.Querying;
                url = queryUrl;
            }
            else
            {
                // A sender that is none of the current sockets is ignored, so nothing is reported
                // for it.
                return;
            }

            try
            {
                // Exceptions from the spi callbacks are logged here and not passed back to the
                // socket that raised the event.
                if (connected)
                {
                    spi?.OnConnected(serverType, url);
                }
                else
                {
                    spi?.OnDisconnected(serverType, url, "Disconnected from " + url + ".");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        private void Socket_MessageReceived(object sender, ZMessage message)
        {
            object msg;
            // A frame that does not decode, or decodes to null, is dropped without a log entry.
            if (!EncodingUtils.Decode(message, out msg) || msg == null)
            {
                return;
            }
            try
            {
                // A decoded object that is neither a JsonMessage nor a proto message is ignored.
                if (msg is JsonMessage)
                {
                    OnExtraJsonMessage((JsonMessage)msg);
                }
                else if (msg is IMessage)
                {
                    Dispatch((IMessage)msg);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        #endregion

        #region Dispatch

        /// <summary>
        /// Live order, trade, position and cash lists (not history), executions of ordinary orders
        /// and cancel rejects go to their GALRETRASpi callbacks; the rest to OnExtraProtoMessage.
        /// </summary>
        private void Dispatch(IMessage msg)
        {
            // The first matching branch wins, so the more specific conditions must stay ahead of
            // the general ones. Login and logout answers only wake the waiting Login or Logout;
            // they reach neither spi nor the hooks.
            if (msg is LoginResponse)
            {
                loginResponse = (LoginResponse)msg;
                loginAnswered.Set();
            }
            else if (msg is LogoutResponse)
            {
                logoutResponse = (LogoutResponse)msg;
                logoutAnswered.Set();
            }
            else if (msg is TradingHandshakeResponse)
            {
                handshakeResponse = (TradingHandshakeResponse)msg;
                handshakeAnswered.Set();
                // The handshake answer also goes to the hook after the waiting handshake is woken.
                OnExtraProtoMessage(msg);
            }
            else if (msg is ExecutionReportEx && !IsCollateral(((ExecutionReportEx)msg).Order))
            {
                // An extended report carries the original order as well, so the order and trade
                // callbacks can be filled with symbol, side and price. A report for a collateral
                // transfer does not take this branch.
                HandleExecutionReport(((ExecutionReportEx)msg).Report, ((ExecutionReportEx)msg).Order);
            }
            else if (msg is ExecutionReport)
            {
                // A bare report has no original order, so the order-side fields stay at their
                // defaults.
                HandleExecutionReport((ExecutionReport)msg, null);
            }
            else if (msg is OrderActionReject && ((OrderActionReject)msg).ActionType == OrderActionType.CancelAction)
            {
                // Only rejected cancels reach spi.OnCancelReject; a reject for any other action
                // type falls through to OnExtraProtoMessage.
                HandleCancelReject((OrderActionReject)msg);
            }
            else if (msg is ClientOrderReportList && !((ClientOrderReportList)msg).IsHistory
                && ((ClientOrderReportList)msg).OrderType == QueryOrderType.CommonOrder)
            {
                // Only live lists of ordinary orders go to spi.OnQueryOrder. History lists and
                // other order types fall through to OnExtraProtoMessage.
                HandleQueryOrder((ClientOrderReportList)msg);
            }
            else if (msg is ClientTradeReportList && !((ClientTradeReportList)msg).IsHistory)
            {
                HandleQueryTrade((ClientTradeReportList)msg);
            }
            else if (msg is ClientPositionReportList && !((ClientPositionReportList)msg).IsHistory)
            {
                HandleQueryPosition((ClientPositionReportList)msg);
            }
            else if (msg is ClientCashReportList && !((ClientCashReportList)msg).IsHistory)
            {
                HandleQueryBalance((ClientCashReportList)msg);
            }
            else if (msg is ClientBorrowingSecurityList)
            {
                HandleQueryBorrowingSecurity((ClientBorrowingSecurityList)msg);
            }
            else if (msg is FutureContractList)
            {
                HandleQueryFutureContracts((FutureContractList)msg);
            }
            else
            {
                // The same push, or list, also feeds the trade unit status callback.
                if (msg is AccountConnStateMsg)
                {
                    // A single status push goes to spi.OnTradeUnitStatus and is then also passed
                    // to OnExtraProtoMessage below.
                    HandleTradeUnitStatus((AccountConnStateMsg)msg);
                }
                else if (msg is AccountConnStateMsgList)
                {
                    // A monitor list is split up, and each element becomes its own
                    // OnTradeUnitStatus call.
                    foreach (AccountConnStateMsg state in ((AccountConnStateMsgList)msg).Messages)
                    {
                        HandleTradeUnitStatus(state);
                    }
                }
                // Every message not taken by an earlier branch ends up here.
                OnExtraProtoMessage(msg);
            }
        }

        private static bool IsCollateral(OriginalOrderInfo order)
        {
            // A report without an original order counts as ordinary, not collateral.
            return order != null && (order.Side == Side.CollateralTransIn || order.Side == Side.CollateralTransOut);
        }

        /// <summary>
        /// The order report, and for a fill (LastShares > 0) the trade report as well. For a cancel
        /// the report's ClOrdId belongs to the cancel request, so the order's own id is OrigClOrdId.
        /// Without the original order (a bare ExecutionReport) the order's symbol, side and price
        /// stay empty.
        /// </summary>
        private void HandleExecutionReport(ExecutionReport body, OriginalOrderInfo origin)
        {
            // For example, a cancel of order 1001 sent with cancel id 1002 comes back Canceled
            // with ClOrdId 1002 and OrigClOrdId 1001, so ClientOrderID becomes 1001. If
            // OrigClOrdId is 0, the report's ClOrdId is kept.
            long clientOrderId = body.ClOrdId;
            if (body.OrderStatus == OrdStatus.Canceled && body.OrigClOrdId != 0)
            {
                clientOrderId = body.OrigClOrdId;
            }

            TRXOrderReportEx order = new TRXOrderReportEx();
            order.ClientID = body.ClientId;
            order.TradeUnit = body.Account;
            order.OrderID = body.OrderId;
            order.ClientOrderID = clientOrderId;
            order.ParentOrderID = body.ParentOrderId;
            order.BasketID = body.ListId;
            order.ClientBasketID = body.ClientListId;
            order.OrderStatus = Utils.Convert(body.OrderStatus);
            // A suspended algo order stays open (New) on the wire; its ExecType tells it is suspended.
            if (body.ExecType == ExecType.Suspended && body.OrderStatus == OrdStatus.New)
            {
                // Overrides the converted New status, so the callback sees SUSPENDED.
                order.OrderStatus = TRXOrderStatus.SUSPENDED;
            }
            order.CumQty = body.CumQty;
            order.LeavesQty = body.LeavesQty;
            order.AvgPrice = body.AvgPx;
            order.TotalTradingAmount = body.GrossTradeAmt;
            order.TransactTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(body.TransactTime);
            order.ErrorMessage = body.Text;
            order.IsParentOrder = body.IsAlgoParentOrder;
            order.IsChildOrder = body.IsAlgoChildOrder;
            order.Approver = body.ApproverId;
            order.ApprovalTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(body.ApprovalTime);
            order.ApprovalStatus = Utils.Convert(body.ApprovalStatus);
            order.IsStrategyOrder = body.IsStrategyOrder;
            // Without an original order, the order's symbol, market, side, price, quantity and the
            // other request fields keep their defaults.
            if (origin != null)
            {
                order.Symbol = origin.Symbol;
                order.Market = Utils.Convert(origin.ExDestination);
                order.Side = Utils.Convert(origin.Side);
                order.PriceType = Utils.Convert(origin.OrderType);
                order.Price = origin.Price;
                order.Quantity = origin.OrderQty;
                order.AlgoParameters = Utils.Convert(origin.AlgoParams);
                order.OpenClose = Utils.Convert(origin.OpenClose);
                order.HedgeFlag = Utils.Convert(origin.HedgeFlag);
                order.CreditPositionType = Utils.Convert(origin.CreditPositionType);
                order.HKStockLotType = Utils.Convert(origin.HkOrderLotType);
                order.IsCovered = origin.IsCovered;
                order.ContractID = origin.ContractId;
                order.OrderTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(origin.OrderTime);
                order.StrategyID = origin.StrategyId;
                order.InstructionID = origin.InstructionId;
                order.ExtraTradingType = Utils.Convert(origin.ExtraTradingType);
                order.BlockTradeType = Utils.Convert(origin.BlockTradeType);
            }
            // The order event is raised before the trade event, so a fill's updated order state
            // reaches the callback first.
            spi?.OnOrderEvent(order);

            // A report that carries a fill also yields a trade. For example, a fill of LastShares
            // 100 at LastPx on an order with CumQty 300 gives a trade of 100 whose CumQty shows
            // the running total of 300.
            if (body.LastShares > 0)
            {
                TRXTradeReportEx trade = new TRXTradeReportEx();
                trade.ClientID = body.ClientId;
                trade.TradeUnit = body.Account;
                trade.OrderID = body.OrderId;
                trade.ClientOrderID = clientOrderId;
                trade.BasketID = body.ListId;
                trade.ClientBasketID = body.ClientListId;
                // Symbol, market, side, open/close and strategy are copied from the order built
                // above, so they are also empty when there was no original order.
                trade.Symbol = order.Symbol;
                trade.Market = order.Market;
                trade.Side = order.Side;
                trade.OpenClose = order.OpenClose;
                trade.TradeID = body.TradeId;
                trade.TradePrice = body.LastPx;
                trade.TradeQuantity = body.LastShares;
                trade.TradeAmount = body.TradeAmt;
                trade.TradeTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(body.TradeTime);
                trade.CumQty = body.CumQty;
                trade.LeavesQty = body.LeavesQty;
                trade.AvgPrice = body.AvgPx;
                trade.TotalTradingAmount = body.GrossTradeAmt;
                trade.StrategyID = order.StrategyID;
                trade.IsStrategyOrder = body.IsStrategyOrder;
                spi?.OnTradeEvent(trade);
            }
        }

        private void HandleCancelReject(OrderActionReject reject)
        {
            TRXOrderCancelReject result = new TRXOrderCancelReject();
            result.OrderID = reject.OrderId;
            // The reject's client order id is taken from OrigClOrdId, the id of the order that was
            // to be cancelled.
            result.ClientOrderID = reject.OrigClOrdId;
            result.BasketID = reject.ListId;
            result.OrderStatus = Utils.Convert(reject.OrderStatus);
            result.ErrorMessage = reject.Text;
            spi?.OnCancelReject(result);
        }

        private void HandleTradeUnitStatus(AccountConnStateMsg msg)
        {
            TRXTradeUnitConnStatusNotice notice = new TRXTradeUnitConnStatusNotice();
            notice.TradeUnit = msg.Account;
            // The casts take the wire numbers as they are, so the TRX status enums must keep the
            // same numbering as ConnState and AccountState.
            notice.ConnStatus = (TRXTradeUnitConnectStatus)msg.ConnState;
            notice.Status = (TRXTradeUnitStatus)msg.AccountState;
            notice.Message = msg.Text;
            spi?.OnTradeUnitStatus(notice);
        }

        private void HandleQueryOrder(ClientOrderReportList list)
        {
            TRXOrderReportList result = new TRXOrderReportList();
            // HasError is the inverse of the server's IsSuccess. IsLast and RequestID are copied
            // unchanged so the receiver can match parts of a reply to its query.
            result.HasError = !list.IsSuccess;
            result.ErrorMessage = list.Text;
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            result.Orders = new List<TRXOrderReport>();
            foreach (ClientOrderReport report in list.Reports)
            {
                TRXOrderReportEx order = ToOrder(report);
                // IsCovered is set here and not in ToOrder, so orders built by ToOrder elsewhere
                // leave it at its default.
                order.IsCovered = report.IsCovered;
                result.Orders.Add(order);
            }
            spi?.OnQueryOrder(result);
        }

        /// <summary>
        /// The fields that live and history order lists both carry.
        /// </summary>
        protected static TRXOrderReportEx ToOrder(ClientOrderReport report)
        {
            TRXOrderReportEx order = new TRXOrderReportEx();
            order.ClientID = report.ClientId;
            order.TradeUnit = report.Account;
            order.Symbol = report.Symbol;
            order.Market = Utils.Convert(report.ExDestination);
            order.ClientOrderID = report.ClOrdId;
            order.OrderID = report.OrderId;
            order.BasketID = report.BasketId;
            order.ClientBasketID = report.ClientBasketId;
            order.ParentOrderID = report.ParentOrderId;
            order.OrderTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.OrderTime);
            order.TransactTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.TransactTime);
            order.OrderStatus = Utils.Convert(report.OrderStatus);
            order.PriceType = Utils.Convert(report.OrderType);
            order.Side = Utils.Convert(report.Side);
            order.OpenClose = Utils.Convert(report.OpenClose);
            order.Quantity = report.OrderQty;
            order.CreditPositionType = Utils.Convert(report.CreditPositionType);
            order.HKStockLotType = Utils.Convert(report.HkOrderLotType);
            order.Price = report.OrderPrice;
            order.HedgeFlag = Utils.Convert(report.HedgeFlag);
            order.CumQty = report.CumQty;
            order.LeavesQty = report.LeavesQty;
            order.AvgPrice = report.AvgPrice;
            order.TotalTradingAmount = report.TotalTradeAmount;
            order.IsParentOrder = report.IsAlgoParentOrder;
            order.IsChildOrder = report.IsAlgoChildOrder;
            order.ErrorMessage = report.Text;
            order.Approver = report.ApproverId;
            order.ApprovalTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.ApprovalTime);
            order.ApprovalStatus = Utils.Convert(report.ApprovalStatus);
            order.ContractID = report.ContractId;
            order.StrategyID = report.StrategyId;
            order.InstructionID = report.InstructionId;
            order.ExtraTradingType = Utils.Convert(report.ExtraTradingType);
            order.BlockTradeType = Utils.Convert(report.BlockTradeType);
            return order;
        }

        private void HandleQueryTrade(ClientTradeReportList list)
        {
            TRXTradeReportList result = new TRXTradeReportList();
            result.HasError = !list.IsSuccess;
            result.ErrorMessage = list.Text;
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            result.Trades = new List<TRXTradeReport>();
            foreach (ClientTradeReport report in list.Reports)
            {
                TRXTradeReportEx trade = ToTrade(report);
                // IsStrategyOrder is set here and not in ToTrade, so trades built by ToTrade
                // elsewhere leave it at its default.
                trade.IsStrategyOrder = report.IsStrategyOrder;
                result.Trades.Add(trade);
            }
            spi?.OnQueryTrade(result);
        }

        /// <summary>
        /// The fields that live and history trade lists both carry.
        /// </summary>
        protected static TRXTradeReportEx ToTrade(ClientTradeReport report)
        {
            TRXTradeReportEx trade = new TRXTradeReportEx();
            trade.ClientID = report.ClientId;
            trade.TradeUnit = report.Account;
            trade.Symbol = report.Symbol;
            trade.ClientOrderID = report.ClOrdId;
            trade.OrderID = report.OrderId;
            trade.BasketID = report.BasketId;
            trade.TradeID = report.TradeId;
            trade.Market = Utils.Convert(report.Destination);
            trade.Side = Utils.Convert(report.Side);
            trade.OpenClose = Utils.Convert(report.OpenClose);
            trade.TradePrice = report.LastPrice;
            trade.TradeQuantity = report.LastShares;
            trade.LeavesQty = report.LeavesQty;
            trade.CumQty = report.CumQty;
            trade.TotalTradingAmount = report.TotalTradeAmount;
            trade.TradeAmount = report.TradeAmount;
            trade.TradeTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.TradeTime);
            trade.AvgPrice = report.AvgPrice;
            trade.StrategyID = report.StrategyId;
            return trade;
        }

        /// <summary>
        /// Standard-coupon positions answer QueryStandardCouponPosition, the others QueryPosition.
        /// </summary>
        private void HandleQueryPosition(ClientPositionReportList list)
        {
            TRXPositionList result = new TRXPositionList();
            result.HasError = !list.IsSuccess;
            result.ErrorMessage = list.Text;
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            result.Positions = new List<TRXPosition>();
            foreach (ClientPositionReport report in list.Reports)
            {
                TRXPositionEx position = ToPosition(report);
                result.Positions.Add(position);
            }
            // The list's own PositionType chooses the callback, matching the type the query was
            // sent with.
            if (list.PositionType == QueryPositionType.StandardSecuritiesType)
            {
                spi?.OnQueryStandardCouponPosition(result);
            }
            else
            {
                spi?.OnQueryPosition(result);
            }
        }

        /// <summary>
        /// The fields that live and history position lists both carry.
        /// </summary>
        protected static TRXPositionEx ToPosition(ClientPositionReport report)
        {
            TRXPositionEx position = new TRXPositionEx();
            position.TradeUnit = report.Account;
            position.Symbol = report.Symbol;
            position.Market = Utils.Convert(report.ExDestination);
            position.LatestQty = report.LatestQty;
            position.AvailableQty = report.AvailQty;
            position.AvailableTransferOutQty = report.AvailQty;
            position.YesterdayQty = report.YesterdayQty;
            position.TodayQty = report.TodayQty;
            position.FrozenQty = report.FrozenQty;
            position.Side = Utils.Convert(report.Side);
            position.HedgeFlag = Utils.Convert(report.HedgeFlag);
            position.Margin = report.Margin;
            position.CostPrice = report.CostPx;
            position.ProfitAndLoss = report.Pnl;
            position.LastPrice = report.LastPx;
            position.MarketValue = report.MarketValue;
            position.OptionPositionType = Utils.Convert(report.PositionType);
            position.CallOrPut = Utils.Convert(report.CallOrPut);
            position.StockPositionType = Utils.Convert(report.StockPositionType);
            return position;
        }

        private void HandleQueryBalance(ClientCashReportList list)
        {
            TRXBalanceList result = new TRXBalanceList();
            result.HasError = !list.IsSuccess;
            result.ErrorMessage = list.Text;
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            result.Balances = new List<TRXBalance>();
            foreach (ClientCashReport report in list.Reports)
            {
                // Each cash report becomes one balance through ToBalance, which subclasses can
                // reuse for other cash lists.
                TRXBalanceEx balance = ToBalance(report);
                result.Balances.Add(balance);
            }
            spi?.OnQueryBalance(result);
        }

        protected static TRXBalanceEx ToBalance(ClientCashReport report)
        {
            TRXBalanceEx balance = new TRXBalanceEx();
            balance.TradeUnit = report.Account;
            balance.AvailableBalance = report.AvailableBalance;
            balance.FrozenBalance = report.FrozenBalance;
            balance.HKAvailableBalance = report.HkAvailableBalance;
            balance.MarketValue = report.MarketValue;
            balance.TotalAsset = report.TotalAsset;
            balance.InitialBalance = report.InitialBalance;
            balance.WithdrawableBalance = report.WithdrawableBalance;
            balance.AvailableMargin = report.AvailableMargin;
            balance.NormalBorrowingCash = report.NormalBorrowingCash;
            balance.SpecialBorrowingCash = report.SpecialBorrowingCash;
            balance.CurrentMargin = report.CurrentMargin;
            balance.Commission = report.Commission;
            balance.FrozenMargin = report.FrozenMargin;
            balance.FrozenCash = report.FrozenCash;
            balance.CloseProfit = report.CloseProfit;
            balance.PositionProfit = report.PositionProfit;
            balance.HKMarketValue = report.HkmarketValue;
            balance.NetAsset = report.NetAsset;
            balance.EnableOutAsset = report.EnableOutAsset;
            return balance;
        }

        private void HandleQueryBorrowingSecurity(ClientBorrowingSecurityList list)
        {
            TRXBorrowingSecurityList result = new TRXBorrowingSecurityList();
            result.HasError = !list.IsSuccess;
            result.ErrorMessage = list.Text;
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            result.BorrowingSecuritys = new List<TRXBorrowingSecurity>();
            foreach (ClientBorrowingSecurity report in list.Reports)
            {
                TRXBorrowingSecurity security = new TRXBorrowingSecurity();
                security.TradeUnit = report.Account;
                security.Symbol = report.Symbol;
                security.Market = Utils.Convert(report.Destination);
                security.PositionType = Utils.Convert(report.PositionType);
                security.SecurityBorrowingRatio = report.SecurityLoanRatio;
                security.AvailableToBorrowQty = (long)report.AvailableLoanAmount;
                security.RealBuyAmount = report.RealBuyAmount;
                security.RealSellAmount = report.RealSellAmount;
                security.SecurityStatus = Utils.Convert(report.SecurityStatus);
                result.BorrowingSecuritys.Add(security);
            }
            spi?.OnQueryBorrowingSecurity(result);
        }

        private void HandleQueryFutureContracts(FutureContractList list)
        {
            TRXFutureContractList result = new TRXFutureContractList();
            result.HasError = !list.IsSuccess;
            result.ErrorMessage = list.Text;
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            result.Contracts = new List<TRXFutureContract>();
            // Contract entries come in the list's Messages, not Reports. Their dates go through
            // Utils.ToDateTimeFromYYYYMMdd instead of the full timestamp conversion.
            foreach (FutureContract report in list.Messages)
            {
                TRXFutureContract contract = new TRXFutureContract();
                contract.SymbolWithSuffix = report.SymbolWithSuffix;
                contract.Symbol = report.Symbol;
                contract.FullName = report.FullName;
                contract.Market = Utils.Convert(report.Destination);
                contract.ProductID = report.ProductId;
                contract.DeliveryYear = report.DeliveryYear;
                contract.DeliveryMonth = report.DeliveryMonth;
                contract.MaxMarketOrderVolume = report.MaxMarketOrderVolume;
                contract.MinMarketOrderVolume = report.MinMarketOrderVolume;
                contract.MaxLimitOrderVolume = report.MaxLimitOrderVolume;
                contract.MinLimitOrderVolume = report.MinLimitOrderVolume;
                contract.VolumeMultiple = report.VolumeMultiple;
                contract.TickSize = report.TickSize;
                contract.CreateDate = Utils.ToDateTimeFromYYYYMMdd(report.CreateDate);
                contract.OpenDate = Utils.ToDateTimeFromYYYYMMdd(report.OpenDate);
                contract.ExpireDate = Utils.ToDateTimeFromYYYYMMdd(report.ExpireDate);
                contract.StartDeliveryDate = Utils.ToDateTimeFromYYYYMMdd(report.StartDeliveryDate);
                contract.EndDeliveryDate = Utils.ToDateTimeFromYYYYMMdd(report.EndDeliveryDate);
                contract.LongMarginRatio = report.LongMarginRatio;
                contract.ShortMarginRatio = report.ShortMarginRatio;
                contract.IsTrading = report.IsTrading;
                contract.ExtensionType = report.ExtensionType;
                result.Contracts.Add(contract);
            }
            spi?.OnQueryFutureContracts(result);
        }

        #endregion
    }
}

/*
 * Builds and sends the requests of a managing client and turns its replies into callbacks. Most
 * public methods check login and arguments, copy the caller's TRX object into a protobuf request
 * stamped with this connection's session token and client id, and send it on one of three sockets.
 * Orders, order actions, strategies, approvals and account connection actions go to the trading
 * socket. Queries go to the query socket. Cash, password, bank and re-login requests go to the
 * managing socket. Replies enter through OnExtraProtoMessage, which maps known types to
 * ManagingSpi callbacks, so Register must run before any reply is expected.
 */
using System;
using System.Collections.Generic;
using com.galretra.api.impl;
using com.cytatix.jalratra.common.netcomm.proto;

using Google.Protobuf;
using com.dalbevan.galretra.api.Socket;

using log4net;
using com.cytatix.jalratra.api;

namespace com.galretra.api.managing
{
    /// <summary>
    /// Extends GALRETRAApi and reads the state it inherits: sessionId, clientId, isUI, the
    /// connection flags, the three sockets, crying and salt. It overrides the base hooks for extra
    /// proto messages, JSON messages and UI login results, and those overrides are the only way
    /// replies reach callers of this class.
    /// </summary>
    public class ManagingConnection : GALRETRAApi
    {
     

        /// <summary>
        /// Receives every converted reply. Only Register sets it, and every use goes through ?., so
        /// a reply that arrives before Register is converted and then dropped without an error or a
        /// log line.
        /// </summary>
        private ManagingSpi managingSpi;


        /// <summary>
        /// Raised for each proto reply that OnExtraProtoMessage has no spi mapping for. The option
        /// combination split, exercise and covered securities frozen reports are forwarded here
        /// unchanged. It is a public delegate field, not an event, so a subscriber that assigns to
        /// it replaces every earlier handler.
        /// </summary>
        public EventHandler<IMessage> OnProtoMessageArrived;
        /// <summary>
        /// Raised for every JSON reply, unfiltered, by OnExtraJsonMessage.
        /// </summary>
        public EventHandler<JsonMessage> OnJsonMessageArrived;
        /// <summary>
        /// A single static logger shared by all instances. It is registered under the base API's
        /// logger name, so its entries appear under that name rather than this class's.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger("GALRETRAApi");

        /// <summary>
        /// Sets isUI. Requests that read isUI copy it into IsFromUi, while several older requests
        /// below write a literal true instead.
        /// </summary>
        public ManagingConnection()
        {
            isUI = true;
        }

        /// <summary>
        /// Sets isUI in the same way as the parameterless constructor.
        /// </summary>
        public ManagingConnection(String saveFilePath)
        {
            isUI = true;
        }


        /// <summary>
        /// Reports isManagingConnected, the flag of the socket used by the cash, password, bank and
        /// re-login requests. The property name says Auth, but it returns the managing flag.
        /// </summary>
        public bool IsAuthSocketConnected
        {
            get { return isManagingConnected; }
        }

        /// <summary>
        /// Flag of the socket used by every order, order action, approval and strategy message
        /// below.
        /// </summary>
        public bool IsTradingSocketConnected
        {
            get { return isTradingConnected; }
        }

        /// <summary>
        /// Flag of the socket used by the Query methods and by InternalQuerySecuritiesInfo.
        /// </summary>
        public bool IsQuerySocketConnected
        {
            get { return isQueryingConnected; }
        }

        /// <summary>
        /// Keeps the spi for this class's own callbacks and also hands it to the base Register.
        /// Calling Register again replaces the spi that this class calls back.
        /// </summary>
        public void Register(ManagingSpi spi)
        {
            // Assigned before base.Register, so the field is already set if the base registration
            // triggers a callback.
            managingSpi = spi;
            base.Register(spi);
        }

        /// <summary>
        /// Delegates to crying.OldEncrypt with the inherited salt. Decrypt passes the same salt to
        /// OldDecrypt.
        /// </summary>
        public string Encrypt(string text)
        {
            if (crying.Equals(null))
            {
                return null;
            }
            else
                return crying.OldEncrypt(text, salt);
        }

        /// <summary>
        /// Counterpart of Encrypt: the same salt, passed to crying.OldDecrypt.
        /// </summary>
        public string Decrypt(string text)
        {
            if (crying.Equals(null))
            {
                return null;
            }
            else
                return crying.OldDecrypt(text, salt);
        }

       /// <summary>
       /// Packs the whole batch into one StrategyOrderList, so every order goes out in a single
       /// message on the trading socket. Building happens entirely before the send, so if any
       /// element's conversion throws, no order in the batch is sent.
       /// </summary>
       public void PlaceStrategyOrder(List<TRXStrategyOrder> orders)
        {
            // Login and argument checks run before the try block. Their GALRETRAException reaches
            // the caller directly and is not logged here.
            CheckLoginStatus();
            Utils.Check(orders);
            try
            {
                StrategyOrderList strategyOrderList = new StrategyOrderList();
                foreach (TRXStrategyOrder trxStrategyOrder in orders)
                {
                    StrategyOrder order = new StrategyOrder();
                    // Each order in the batch gets this connection's session token and client id.
                    // The caller's objects supply only the order fields.
                    order.SessionToken = sessionId;
                    order.ClientId = clientId;
                    order.ClOrdId = trxStrategyOrder.ClientOrderID;
                    order.Account = trxStrategyOrder.TradeUnit;
                    // Market feeds two fields: ExDestination through Utils.Convert, and
                    // SecurityType through Utils.GetSecurityType below. The security type is
                    // therefore derived from the market and not taken from the order.
                    order.ExDestination = Utils.Convert(trxStrategyOrder.Market);
                    order.Symbol = trxStrategyOrder.Symbol;
                    order.SecurityType = Utils.GetSecurityType(trxStrategyOrder.Market);
                    order.Side = Utils.Convert(trxStrategyOrder.Side);
                    order.OpenClose = Utils.Convert(trxStrategyOrder.OpenClose);
                    order.OrderQty = trxStrategyOrder.Quantity;
                    order.OrderType = Utils.Convert(trxStrategyOrder.PriceType);
                    order.Price = trxStrategyOrder.Price;
                    order.CreditPositionType = Utils.Convert(trxStrategyOrder.CreditPositionType);
                    order.HedgeFlag = Utils.Convert(trxStrategyOrder.HedgeFlag);
                    order.StrategyOrderType = Utils.Convert(trxStrategyOrder.StrategyOrderType);
                    // Sends only the date, through ToyyyyMMdd, whereas query ranges elsewhere use
                    // millisecond timestamps.
                    order.ExecutionDate = Utils.ToyyyyMMdd(trxStrategyOrder.ExecutionDate);
                    // A null or empty value leaves ExtraStrategyContent at its empty default.
                    // Google.Protobuf string setters throw ArgumentNullException on null, so this
                    // guard also keeps a null out of the setter.
                    if (!string.IsNullOrEmpty(trxStrategyOrder.ExtraStrategyContent))
                    {
                        order.ExtraStrategyContent = trxStrategyOrder.ExtraStrategyContent;
                    }
                    strategyOrderList.Orders.Add(order);
                }
                // The connection check runs after the list is built, so a conversion error is
                // reported before a dropped connection is. It sits inside the try, so anything
                // other than a GALRETRAException that it throws is logged and wrapped.
                CheckTradingConnStatus();
                EncodingUtils.SendProtoMessage(strategyOrderList, this.tradingSocket);
            }
            catch (GALRETRAException ex)
            {
                // A GALRETRAException is rethrown unchanged and not logged, so the log below
                // records only unexpected exceptions. Every method in this class that wraps its
                // send uses this same two-catch pattern.
                throw ex;
            }
            catch (Exception ex)
            {
                // Logs the exception with its stack, then wraps it with the original as
                // InnerException, so everything that leaves the try block is a GALRETRAException.
                Logger.Error(ex.Message, ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Cancels by the server's OrderID, not the client order id. ActionType is fixed to
        /// CancelAction, and the request goes on the trading socket.
        /// </summary>
        public void CancelStartegyOrder(TRXStrategyOrderActionRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                StrategyOrderActionRequest req = new StrategyOrderActionRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.OrderId = request.OrderID;
                req.ActionType = OrderActionType.CancelAction;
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
        /// <summary>
        /// Sent on the query socket. A time bound left at default(DateTime) counts as absent, and
        /// setting either bound marks the query as history.
        /// </summary>
        public void QueryStrategyOrder(TRXStrategyOrderQueryRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                QueryStrategyOrderRequest req = new QueryStrategyOrderRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.CustomerId = request.CustomerID;
                // IsFromUi is a literal true here rather than isUI.
                req.IsFromUi = true;

                // Example: with FromTime set and EndTime left at its default, the request has
                // BeginTime and IsHistory true but no EndTime. With both left at their defaults,
                // neither time is sent and IsHistory stays false.
                if (!request.FromTime.Equals(new DateTime()))
                {
                    req.BeginTime = Utils.ToyyyyMMddHHmmssfff(request.FromTime);
                    req.IsHistory = true;
                }
                if (!request.EndTime.Equals(new DateTime()))
                {
                    req.EndTime = Utils.ToyyyyMMddHHmmssfff(request.EndTime);
                    req.IsHistory = true;
                }
                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// Suspend and Resume build the same OrderActionRequest and differ only in ActionType. A
        /// refusal comes back as OrderActionReject, and HandleOrderActionReject turns it into
        /// OnSuspendReject.
        /// </summary>
        public void SuspendAlgoOrder(TRXAlgoOrderSuspendRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                OrderActionRequest req = new OrderActionRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.ActionType = OrderActionType.SuspendAction;
                req.OrderId = request.OrderID;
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

        /// <summary>
        /// Mirror of SuspendAlgoOrder with ResumeAction. Refusals arrive at OnResumeReject.
        /// </summary>
        public void ResumeAlgoOrder(TRXAlgoOrderResumeRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                OrderActionRequest req = new OrderActionRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.ActionType = OrderActionType.ResumeAction;
                req.OrderId = request.OrderID;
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
        /// <summary>
        /// Moves collateral between two trade units with a NewOrderSingle. Account is the credit
        /// unit, CounterAccount is the normal unit, and Side comes from order.Action. Results
        /// return as ExecutionReportEx, which HandleCollateralExecutionReportEx maps back to a
        /// collateral action.
        /// </summary>
        public void PlaceColleteralOrder(TRXCollateralInOrOutOrder order)
        {
            CheckLoginStatus();
            Utils.Check(order);
            try
            {
                NewOrderSingle req = new NewOrderSingle();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.ClOrdId = order.ClientOrderID;
                req.Account = order.CreditTradeUnit;
                req.CounterAccount = order.NormalTradeUnit;
                req.ExDestination = Utils.Convert(order.Market);
                req.Symbol = order.Symbol;
                req.SecurityType = Utils.GetSecurityType(order.Market);
                req.Side = Utils.Convert(order.Action);
                req.OrderQty = order.Quantity;
                // The price sent is the order's CostPrice. There is no separate order type field
                // here, unlike PlaceExtraOrder.
                req.Price = order.CostPrice;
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

        /// <summary>
        /// Names both the option trade unit and the common-stock trade unit. Unlike the order
        /// messages, it carries no SecurityType, and the market goes into Destination rather than
        /// ExDestination.
        /// </summary>
        public void PlaceCoveredSecuritiesTransferInstrument(TRXCoveredSecuritiesTransferOrder order)
        {
            CheckLoginStatus();
            Utils.Check(order);
            try
            {
                CoveredSecuritiesTransferInstrument req = new CoveredSecuritiesTransferInstrument();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.OptionAccount = order.OptionTradeUnit;
                req.CommonStockAccount = order.CommonStockTradeUnit;
                req.Destination = Utils.Convert(order.Market);
                req.Symbol = order.Symbol;
                req.Side = Utils.Convert(order.Side);
                req.Quantity = order.Quantity;
                req.ClOrdId = order.ClientOrderID;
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
        /// <summary>
        /// Query form of the transfer above, with the same account pair, market and side. It goes
        /// on the query socket and carries the caller's RequestId.
        /// </summary>
        public void OptionCoveredSecuritiesTransferQuery(TRXCoveredSecuritiesTransferQueryRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                QueryCoveredSecuritiesTransferQtyRequest req = new QueryCoveredSecuritiesTransferQtyRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.OptionAccount = request.OptionTradeUnit;
                req.CommonStockAccount = request.CommonStockTradeUnit;
                req.Destination = Utils.Convert(request.Market);
                req.Symbol = request.Symbol;
                req.Side = Utils.Convert(request.Side);
                req.IsFromUi = true;
                req.RequestId = request.RequestID;
                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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
        public void PlaceExtraOrder(TRXSingleOrderEx order)
        {
            CheckLoginStatus();
            // Check refuses only a null order. The extended fields are checked only by the
            // conditions below.
            Utils.Check(order);
            // Every order must name a price type or it is refused before anything is sent.
            if (order.PriceType == null || order.PriceType == TRXPriceType.UNKNOWN)
            {
                throw new GALRETRAException("No PriceType in order.");
            }
            // Reached only after the price type test, so a refused order never touches the socket
            // or the log.
            try
            {
                NewOrderSingle req = new NewOrderSingle();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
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
                req.HkOrderLotType = Utils.Convert(order.HKStockLotType);
                req.CreditPositionType = Utils.Convert(order.CreditPositionType);
                req.HedgeFlag = Utils.Convert(order.HedgeFlag);
                // InstructionId is copied unconditionally. Every field that follows is optional
                // and is set only when it carries a value.
                req.InstructionId = order.InstructionId;
                // An optional string is copied only when it is non-empty. Null or empty leaves the
                // proto field at its empty default, and the guard keeps a null away from the
                // Google.Protobuf setter, which throws ArgumentNullException.
                if (!string.IsNullOrEmpty(order.CounterSeatNO))
                {
                    req.CounterSeatNo = order.CounterSeatNO;
                }

                if (!string.IsNullOrEmpty(order.ContractNO))
                {
                    req.ContractNo = order.ContractNO;
                }

                // Enum fields follow the same rule, with their Unknown member meaning "not given".
                // Example: UnknownStockLiquidityType leaves LiquidityType unset, and any other
                // value is converted and sent.
                if (order.LiquidityType != TRXStockLiquidityType.UnknownStockLiquidityType)
                {
                    req.LiquidityType = Utils.Convert(order.LiquidityType);
                }

                if (!string.IsNullOrEmpty(order.ContractName))
                {
                    // ContractName and ContractPhone fill the message's ContactName and
                    // ContactPhone fields. HandleQueryHistoryReport maps them back in the same
                    // pairing.
                    req.ContactName = order.ContractName;
                }

                if (!string.IsNullOrEmpty(order.ContractPhone))
                {
                    req.ContactPhone = order.ContractPhone;
                }

                if (order.ExtraTradingType != TRXExtraTradingRequestType.UnknownTradingRequestType)
                {
                    req.ExtraTradingType = Utils.Convert(order.ExtraTradingType);
                }

                if (order.BlockTradeType != TRXBlockTradeType.UnknownBlockTradeType)
                {
                    req.BlockTradeType = Utils.Convert(order.BlockTradeType);
                }

                if(!string.IsNullOrEmpty(order.StrategyID))
                {
                    req.StrategyId = order.StrategyID;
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

        /// <summary>
        /// Sends the strategy type, quantity, two legs (symbol plus position type) and
        /// StrategyCombId on the trading socket. The reply is an
        /// OptionStrategyCombinationSplitReport, which is forwarded unchanged on
        /// OnProtoMessageArrived.
        /// </summary>
        public void PlaceOptionStrategyCombinationSplitOrder(TRXOptionStrategyCombinationSplitOrder order)
        {
            CheckLoginStatus();

            // The argument check runs only for Merge. A split request goes out without it
            // and relies on the server to reject bad input.
            if (order.Side == TRXSide.Merge)
                Utils.Check(order);

            try
            {
                OptionStrategyCombinationSplitOrder req = new OptionStrategyCombinationSplitOrder();

                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.ClOrdId = order.ClientOrderID;
                req.Account = order.TradeUnit;
                req.ExDestination = Utils.Convert(order.Market);
                // The same message and the same Side conversion serve both a merge and a split.
                // Only the argument check above depends on the side.
                req.Side = Utils.Convert(order.Side);
                req.Quantity = order.Quantity;
                req.StrategyType = Utils.Convert(order.StrategyType);
                
                req.Leg1Symbol = order.Leg1Symbol;
                req.Leg1Type = Utils.Convert(order.Leg1PositionType);
                req.Leg2Symbol = order.Leg2Symbol;
                req.Leg2Type = Utils.Convert(order.Leg2PositionType);
                // StrategyCombId is copied as given for either side.
                req.StrategyCombId = order.StrategyCombId;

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

        /// <summary>
        /// Exercises an option combination: two leg symbols with a quantity and side, and no leg
        /// position types. The reply, OptionCombinationExerciseReport, goes straight to
        /// OnProtoMessageArrived.
        /// </summary>
        public void PlaceOptionCombinationExerciseOrder(TRXOptionCombinationExerciseOrder order)
        {
            CheckLoginStatus();

            Utils.Check(order);

            try
            {
                OptionCombinationExerciseOrder req = new OptionCombinationExerciseOrder();

                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.ClOrdId = order.ClientOrderID;
                req.Account = order.TradeUnit;
                req.Quantity = order.Quantity;
                req.ExDestination = Utils.Convert(order.Market);
                req.Side = Utils.Convert(order.Side);
                
                req.Leg1Symbol = order.Leg1Symbol;
                req.Leg2Symbol = order.Leg2Symbol;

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

        /// <summary>
        /// Builds one InstructionOrder for the trading socket. The algo parameters are converted
        /// before the message is created, so a conversion failure ends the call before any field is
        /// filled.
        /// </summary>
        public void PlaceInstructioneOrder(TRXInstructionOrder order)
        {
            CheckLoginStatus();
            Utils.Check(order);

            try
            {
                AlgoParameters req_params = Utils.Convert(order.AlgoParameters);
                InstructionOrder req = new InstructionOrder();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.ClientInstructionId = order.ClientInstructionID;
                req.ClientBasketId = order.ClientBasketID;
                req.Account = order.TradeUnit;
                req.ExDestination = Utils.Convert(order.Market);
                req.SecurityType = Utils.GetSecurityType(order.Market);
                req.Side = Utils.Convert(order.Side);
                req.PriceType = Utils.Convert(order.PriceType);
                req.InstructionPrice = order.InstructionPrice;
                req.QtyType = Utils.Convert(order.QtyType);
                req.InstructionQty = order.InstructionQty;
                req.InstructionAmount = order.InstructionAmount;
                req.OpenClose = Utils.Convert(order.OpenClose);
                req.HkOrderLotType = Utils.Convert(order.HKStockLotType);
                req.CreditPositionType = Utils.Convert(order.CreditPositionType);
                req.HedgeFlag = Utils.Convert(order.HedgeFlag);
                req.IsCovered = order.IsCovered;
                req.ExtraTradingType = Utils.Convert(order.ExtraTradingType);
                req.BlockTradeType = Utils.Convert(order.BlockTradeType);
                // Start and end are always converted, even at default(DateTime). The query
                // methods, by contrast, skip default bounds.
                req.StartTime = Utils.ToyyyyMMddHHmmssfff(order.StartTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(order.EndTime);
                req.DispatcherId = order.DispatcherId;
                req.TraderId = order.TraderId;
                req.IsBasketOrder = order.IsBasketOrder;
                req.OrderType = Utils.Convert(order.OrdType);
                // Attaches the parameters converted at the top of the try.
                req.AlgoParams = req_params;

                // Symbol, ContractId and Text are tested only against null, so an empty string is
                // still assigned. The test keeps a null out of the Google.Protobuf string setters,
                // which throw ArgumentNullException.
                if (order.Symbol != null)
                {
                    req.Symbol = order.Symbol;
                }

                if (order.ContractId != null)
                {
                    req.ContractId = order.ContractId;
                }

                if (order.Text != null)
                {
                    req.Text = order.Text;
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

        /// <summary>
        /// Sends the whole basket as one InstructionBasket whose Legs are InstructionOrder
        /// messages, so every leg travels in the same message as the basket header.
        /// </summary>
        public void PlaceInstructionBasketOrder(TRXInstructionBasket basket)
        {
            CheckLoginStatus();
            Utils.Check(basket);

            try
            {
                InstructionBasket req_basket = new InstructionBasket();
                req_basket.SessionToken = sessionId;
                req_basket.ClientId = clientId;
                req_basket.Account = basket.TradeUnit;
                req_basket.ClientBasketId = basket.ClientBasketID;
                req_basket.BasketName = basket.BasketName;
                req_basket.StartTime = Utils.ToyyyyMMddHHmmssfff(basket.StartTime);
                req_basket.EndTime = Utils.ToyyyyMMddHHmmssfff(basket.EndTime);
                req_basket.DispatcherId = basket.DispatcherId;
                req_basket.TraderId = basket.TraderId;

                // Converted once from the basket. The same parameters are attached to every leg,
                // and a leg's own AlgoParameters is not read in this method.
                AlgoParameters req_params = Utils.Convert(basket.AlgoParameters);

                // A basket with zero legs is still sent, with an empty Legs list.
                foreach (TRXInstructionOrder order in basket.Legs) {

                    InstructionOrder req_inst = new InstructionOrder();
                    req_inst.SessionToken = sessionId;
                    req_inst.ClientId = clientId;
                    req_inst.ClientInstructionId = order.ClientInstructionID;
                    req_inst.ClientBasketId = order.ClientBasketID;
                    req_inst.Account = order.TradeUnit;                    
                    req_inst.ExDestination = Utils.Convert(order.Market);
                    req_inst.Symbol = order.Symbol;
                    req_inst.SecurityType = Utils.GetSecurityType(order.Market);
                    req_inst.Side = Utils.Convert(order.Side);
                    req_inst.PriceType = Utils.Convert(order.PriceType);
                    req_inst.InstructionPrice = order.InstructionPrice;
                    req_inst.QtyType = Utils.Convert(order.QtyType);
                    req_inst.InstructionQty = order.InstructionQty;
                    req_inst.InstructionAmount = order.InstructionAmount;
                    req_inst.OpenClose = Utils.Convert(order.OpenClose);
                    req_inst.HkOrderLotType = Utils.Convert(order.HKStockLotType);
                    req_inst.CreditPositionType = Utils.Convert(order.CreditPositionType);
                    req_inst.HedgeFlag = Utils.Convert(order.HedgeFlag);
                    req_inst.IsCovered = order.IsCovered;
                    req_inst.ExtraTradingType = Utils.Convert(order.ExtraTradingType);
                    req_inst.BlockTradeType = Utils.Convert(order.BlockTradeType);
                    // Leg times come from the basket, not the leg, so every leg shares the
                    // basket's start and end.
                    req_inst.StartTime = Utils.ToyyyyMMddHHmmssfff(basket.StartTime);
                    req_inst.EndTime = Utils.ToyyyyMMddHHmmssfff(basket.EndTime);
                    req_inst.DispatcherId = order.DispatcherId;
                    req_inst.TraderId = order.TraderId;
                    req_inst.IsBasketOrder = order.IsBasketOrder;
                    req_inst.OrderType = Utils.Convert(order.OrdType);
                    // Text is the only optional leg field. Unlike the single instruction order, a
                    // leg sets Symbol without a null test and never sets ContractId.
                    if (order.Text != null)
                    {
                        req_inst.Text = order.Text;
                    }
                    req_inst.AlgoParams = req_params;

                    req_basket.Legs.Add(req_inst);
                }

                CheckTradingConnStatus();

                EncodingUtils.SendProtoMessage(req_basket, this.tradingSocket);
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

        /// <summary>
        /// Acts on one instruction by copying both InstructionId and BasketId.
        /// SendInstrustBasketAction builds the same InstructionActionRequest but never sets
        /// InstructionId, and that is the only difference between the two.
        /// </summary>
        public void SendInstrustOrderAction(TRXInstructionActionRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);

            try
            {
                InstructionActionRequest req = new InstructionActionRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.InstructionId = request.InstructionId;
                req.ActionType = Utils.Convert(request.ActionType);
                req.TraderId = request.TraderId;
                req.BasketId = request.BasketId;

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

        /// <summary>
        /// IsHistory comes from the request and is not derived from the bounds, unlike
        /// QueryStrategyOrder. Default bounds are still left out. UserType and QueryType pass
        /// through unconverted.
        /// </summary>
        public void QueryInstructionOrder(TRXInstructionQueryRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                QueryInstructionRequest req = new QueryInstructionRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.CustomerId = request.CustomerID;
                req.IsFromUi = true;
                req.IsHistory = request.IsHistory;
                req.UserType = request.UserType;
                req.QueryType = request.QueryType;

                if (!request.FromTime.Equals(new DateTime()))
                {
                    req.BeginTime = Utils.ToyyyyMMddHHmmssfff(request.FromTime);
                }

                if (!request.EndTime.Equals(new DateTime()))
                {
                    req.EndTime = Utils.ToyyyyMMddHHmmssfff(request.EndTime);
                }

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// Basket-level version of SendInstrustOrderAction, identified by BasketId alone.
        /// </summary>
        public void SendInstrustBasketAction(TRXInstructionActionRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);

            try
            {
                InstructionActionRequest req = new InstructionActionRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.BasketId = request.BasketId;
                req.ActionType = Utils.Convert(request.ActionType);
                req.TraderId = request.TraderId;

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
        /// <summary>
        /// The outer StrategyTemplateRequest takes TemplateId and OperationType from the request,
        /// and the nested template is rebuilt field by field. templateRequest.Template is read with
        /// no null test, so a null template throws inside the try and reaches the caller as a
        /// wrapped GALRETRAException.
        /// </summary>
        public void SendStrategyTemplateRequest(TRXStrategyTemplateRequest templateRequest)
        {
            CheckLoginStatus();
            Utils.Check(templateRequest);
            try
            {
                StrategyTemplateRequest req = new StrategyTemplateRequest();
                

                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = templateRequest.TradeUnit;
                req.RequestId = templateRequest.RequestID;
                req.TemplateId = templateRequest.TemplateID;
                req.OperationType = Utils.Convert(templateRequest.OperationType);

                // The execution block carries only OpenLimit. It is attached to the template
                // through StrategyExecution further down.
                StrategyExecution template = new StrategyExecution();
                template.OpenLimit = templateRequest.Template.OpenLimit;

                TRXStrategyTemplate temp = templateRequest.Template;
                StrategyTemplate strategyTemplate = new StrategyTemplate();
                // The nested template is stamped with the same session token and client id as the
                // outer request.
                strategyTemplate.SessionToken = sessionId;
                strategyTemplate.ClientId = clientId;
                strategyTemplate.Account = temp.TradeUnit;
                strategyTemplate.TemplateId = temp.TemplateID;
                
                // An empty template name leaves the field unset rather than sending an empty
                // string.
                if (!string.IsNullOrEmpty(temp.TemplateName))
                {
                    strategyTemplate.TemplateName = temp.TemplateName;
                }
                strategyTemplate.StrategySupplier = temp.StrategySupplier;
                // CreateDate uses default(DateTime) to mean "absent", while EffectiveDate and
                // ExpireDate are nullable and use HasValue. Each kind needs its own test.
                if (!temp.CreateDate.Equals(new DateTime()))
                {
                    strategyTemplate.CreateDate = Utils.ToyyyyMMddHHmmssfff(temp.CreateDate);
                }

                if (temp.EffectiveDate.HasValue)
                {
                    strategyTemplate.EffectiveDate = Utils.ToyyyyMMddHHmmssfff(temp.EffectiveDate.Value);
                }
                if (temp.ExpireDate.HasValue)
                {
                    strategyTemplate.ExpireDate = Utils.ToyyyyMMddHHmmssfff(temp.ExpireDate.Value);
                }
                strategyTemplate.CapitalAmount = temp.CapitalAmount;
                strategyTemplate.Status = Utils.Convert(temp.Status);
                strategyTemplate.StrategyExecution = template;

                if (temp.Remark != null)
                {
                    strategyTemplate.Remark = temp.Remark;
                }

                // A null Legs collection sends a template with no legs instead of throwing.
                if (temp.Legs != null)
                {
                    foreach (TRXStrategyTemplateLeg leg in temp.Legs)
                    {
                        StrategyTemplateLeg legTemp = new StrategyTemplateLeg();
                        legTemp.Account = leg.TradeUnit;
                        legTemp.TemplateId = leg.TemplateID;
                        legTemp.Destination = Utils.Convert(leg.Market);
                        legTemp.Symbol = leg.Symbol;
                        legTemp.Qty = leg.Qty;

                        // Only a non-empty PriceRange is sent.
                        if (leg.PriceRange != null && !string.IsNullOrEmpty(leg.PriceRange))
                        {
                            legTemp.PriceRange = leg.PriceRange;
                        }
                        legTemp.PriceVolatility = leg.PriceVolatility;

                        legTemp.Side = Utils.Convert(leg.Side);
                        legTemp.OpenClose = Utils.Convert(leg.OpenClose);
                        legTemp.HedgeFlag = Utils.Convert(leg.HedgeFlag);
                        // These leg fields are assigned without Utils.Convert, so their types
                        // already match the message fields. Side, OpenClose, HedgeFlag, OrderType
                        // and OtherSide still go through Convert.
                        legTemp.HkOrderLotType = leg.HkOrderLotType;                        
                        legTemp.SecurityType = leg.SecurityType;
                        legTemp.ExecutionPriceType = leg.ExecutionPriceType;
                        legTemp.PriceOffset = leg.PriceOffset;
                        legTemp.OrderType = Utils.Convert(leg.OrderType);
                        legTemp.OtherSide = Utils.Convert(leg.OtherSide);
                        legTemp.CreditPositionType = leg.CreditPositionType;

                        strategyTemplate.Legs.Add(legTemp);
                    }
                }
                

                req.Template = strategyTemplate;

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

        /// <summary>
        /// The outer StrategyInstructionRequest names the operation and the strategy. The nested
        /// StrategyInstruction carries the strategy body and its legs. Both take Account and
        /// StrategyId from the same object, so the two levels agree.
        /// </summary>
        public void PlaceStrategyIntruction(TRXStrategyInstruction strategyInstruction)
        {
            CheckLoginStatus();
            Utils.Check(strategyInstruction);
            try
            {
                StrategyInstructionRequest req = new StrategyInstructionRequest();
                
                req.Account = strategyInstruction.TradeUnit;
                // OperationType is passed through without conversion.
                req.OperationType = strategyInstruction.StrategyOperationType;
                req.RequestId = strategyInstruction.RequestID;
                req.ClientId = clientId;
                req.SessionToken = sessionId;
                req.StrategyId = strategyInstruction.StrategyID;

                
                var instruction = new StrategyInstruction();
                instruction.Account = strategyInstruction.TradeUnit;
                instruction.StrategyId = strategyInstruction.StrategyID;

                // Start and end are nullable here, and a missing value leaves the field unset.
                if (strategyInstruction.StartTime.HasValue)
                {
                    instruction.StartTime = Utils.ToyyyyMMddHHmmssfff(strategyInstruction.StartTime.Value);
                }

                if (strategyInstruction.EndTime.HasValue)
                {
                    instruction.EndTime = Utils.ToyyyyMMddHHmmssfff(strategyInstruction.EndTime.Value);
                }

                instruction.StrategyName = strategyInstruction.StrategyName;
                instruction.StrategySupplier = strategyInstruction.StrategySupplier;
                instruction.CapitalAmount = strategyInstruction.CapitalAmount;
                instruction.Status = Utils.Convert(strategyInstruction.Status);
                instruction.ClientStrategyId = strategyInstruction.ClientStrategyID;

                if (strategyInstruction.Remark != null)
                {
                    instruction.Remark = strategyInstruction.Remark;
                }
                instruction.StrategyType = strategyInstruction.StrategyType;

                // StrategyExecution is assigned from the caller's object as it is, not rebuilt
                // field by field as in the template request.
                instruction.StrategyExecution = strategyInstruction.StrategyExecution;

                // Legs are added in the collection's enumeration order. ExecutionSeq is sent as a
                // value and is not used here to sort them.
                if (strategyInstruction.Legs != null)
                {
                    foreach (TRXStrategyInstructionLeg leg in strategyInstruction.Legs)
                    {
                        StrategyInstructionLeg instructionLeg = new StrategyInstructionLeg();
                        instructionLeg.Account = leg.TradeUnit;
                        instructionLeg.StrategyId = leg.StrategyID;
                        instructionLeg.StrategyLegId = leg.StrategyLegID;
                        instructionLeg.Destination = Utils.Convert(leg.Market);
                        instructionLeg.Symbol = leg.Symbol;
                        instructionLeg.Qty = leg.Qty;
                        instructionLeg.Status = Utils.Convert(leg.status);

                        if (leg.PriceRange!=null && !string.IsNullOrEmpty(leg.PriceRange))
                        {
                            instructionLeg.PriceRange = leg.PriceRange;
                        }
                        instructionLeg.PriceVolatility = leg.PriceVolatility;
                        
                        instructionLeg.Side = Utils.Convert(leg.Side);
                        instructionLeg.OpenClose = Utils.Convert(leg.OpenClose);
                        instructionLeg.HedgeFlag = Utils.Convert(leg.HedgeFlag);
                        instructionLeg.HkOrderLotType = leg.HkOrderLotType;
                        instructionLeg.SecurityType = leg.SecurityType;
                        // Unlike in the template leg, ExecutionPriceType is converted here.
                        // HkOrderLotType, SecurityType and CreditPositionType are assigned
                        // directly.
                        instructionLeg.ExecutionPriceType = Utils.Convert(leg.ExecutionPriceType);
                        instructionLeg.PriceOffset = leg.PriceOffset;
                        instructionLeg.OrderType = Utils.Convert(leg.OrdType);
                        instructionLeg.SupplementPriceType = Utils.Convert(leg.SupplementPriceType);
                        instructionLeg.ExecutionSeq = leg.ExecutionSeq;
                        instructionLeg.LeavesQty = leg.LeavesQty;
                        instructionLeg.OtherSide = Utils.Convert(leg.OtherSide);
                        instructionLeg.CreditPositionType = leg.CreditPositionType;
                        instruction.Legs.Add(instructionLeg);
                    }
                }

                req.Instruction = instruction;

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

        /// <summary>
        /// ActionType is converted. StrategyId and StrategyLegId are copied exactly as given, with
        /// no test on either.
        /// </summary>
        public void SendStrategyInstructionAction(TRXStrategyInstructionActionRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);

            try
            {
                StrategyActionRequest req = new StrategyActionRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.StrategyId = request.StrategyId;
                req.ActionType = Utils.Convert(request.ActionType);
                req.StrategyLegId = request.StrategyLegId;
                          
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
        /// <summary>
        /// Has no time bounds or history flag. The query is scoped only by trade unit, customer and
        /// request id.
        /// </summary>
        public void QueryStrategyTemplate(TRXStrategyTemplateQueryRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                QueryStrategyTemplateRequest req = new QueryStrategyTemplateRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.CustomerId = request.CustomerID;
                req.IsFromUi = true;
                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// Same time rule as QueryInstructionOrder: history comes from the request, and default
        /// bounds are omitted.
        /// </summary>
        public void QueryStrategyInstruction(TRXStrategyInstructionQueryRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                QueryStrategyInstructionRequest req = new QueryStrategyInstructionRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.CustomerId = request.CustomerID;
                req.IsFromUi = true;
                req.IsHistory = request.IsHistory;

                if (!request.FromTime.Equals(new DateTime()))
                {
                    req.BeginTime = Utils.ToyyyyMMddHHmmssfff(request.FromTime);
                }

                if (!request.EndTime.Equals(new DateTime()))
                {
                    req.EndTime = Utils.ToyyyyMMddHHmmssfff(request.EndTime);
                }

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// Pair-trading strategies: the caller builds the request from the UI's pair-trading
        /// records (they sit in GALRETRA.UI.Structs, above this assembly); the session is set here.
        /// Inserts, updates or deletes a strategy.
        /// </summary>
        public void SendPairTradingOperation(PairTradingOperationRequest req)
        {
            // No argument check precedes the try, so a null req fails at its first use below and
            // is reported as a wrapped GALRETRAException.
            CheckLoginStatus();
            try
            {
                // The caller's request object is modified in place. Any SessionToken or ClientId
                // it already held is overwritten with this connection's values before the send.
                req.SessionToken = sessionId;
                req.ClientId = clientId;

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

        /// <summary>
        /// Starts (resumes), suspends, stops or removes a pair-trading strategy.
        /// </summary>
        public void SendPairTradingAction(PairTradingActionRequest req)
        {
            CheckLoginStatus();
            try
            {
                // Overwrites the caller's SessionToken and ClientId in place, as
                // SendPairTradingOperation does.
                req.SessionToken = sessionId;
                req.ClientId = clientId;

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

        /// <summary>
        /// Same in-place stamping as the pair-trading sends, but the message goes on the query
        /// socket.
        /// </summary>
        public void QueryPairTradingStrategy(QueryPairTradingStrategyRequest req)
        {
            CheckLoginStatus();
            try
            {
                req.SessionToken = sessionId;
                req.ClientId = clientId;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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
        /// <summary>
        /// Same bound rule as the instruction queries: IsHistory comes from the request, and
        /// default bounds are omitted.
        /// </summary>
        public void QueryRefApplyCompact(TRXQueryRefApplyCompactRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                QueryRefApplyCompactRequest req = new QueryRefApplyCompactRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.CustomerId = request.CustomerID;
                req.IsFromUi = true;
                req.IsHistory = request.IsHistory;

                if (!request.FromTime.Equals(new DateTime()))
                {
                    req.BeginTime = Utils.ToyyyyMMddHHmmssfff(request.FromTime);
                }

                if (!request.EndTime.Equals(new DateTime()))
                {
                    req.EndTime = Utils.ToyyyyMMddHHmmssfff(request.EndTime);
                }

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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
        /// <summary>
        /// Built from plain arguments, with no range check on the request id or the other ids.
        /// NavTime is sent as 0 on every call.
        /// </summary>
        public void QueryRealNavRequestOrBuilder(long requestID, Int32 productID, Int32 customerID)
        {
            CheckLoginStatus();
            try
            {
                QueryRealNavRequest req = new QueryRealNavRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.ProductId = productID;
                req.CustomerId = customerID;
                req.NavTime = 0;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// account is copied straight from the argument. Zero or negative values are not refused
        /// here.
        /// </summary>
        public void QueryFutureAsset(long requestID, int account, int customerID)
        {
            CheckLoginStatus();
            try
            {
                QueryFutureAssetRequest req = new QueryFutureAssetRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.CustomerId = customerID;
                req.Account = account;
                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// Both bounds are converted with no default test, so a default(DateTime) bound is sent
        /// like any other time, even when isHistory is false.
        /// </summary>
        public void QueryOrderApprovalLog(long requestID, Int32 accountID, Int32 customerID, DateTime beginTime, DateTime endTime, bool isHistory)
        {
            CheckLoginStatus();
            try
            {
                QueryOrderApprovalLogRequest req = new QueryOrderApprovalLogRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.CustomerId = customerID;
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(beginTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
                req.Account = accountID;
                req.IsHistory = isHistory;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// Repays credit with cash on the trading socket. The result arrives as
        /// CreditCashRepayReport, which HandleCashRepayReport passes to OnCreditCashRepayReport.
        /// </summary>
        public void SendCreditCashRepayRequest(TRXCreditCashRepayRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                CreditCashRepayRequest req = new CreditCashRepayRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.OrderAmount = request.Amount;
                req.CreditPositionType = Utils.Convert(request.CreditPositionType);
                req.InstructionId = request.InstructionID;

                // ContractID is optional: null or empty leaves ContractId unset.
                if (!string.IsNullOrEmpty(request.ContractID))
                {
                    req.ContractId = request.ContractID;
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

        /// <summary>
        /// Repays credit with securities on the trading socket. The result arrives as
        /// CreditSecurityRepayReport and reaches OnCreditSecurityRepayReport.
        /// </summary>
        public void SendCreditSecurityRepayRequest(TRXCreditSecurityRepayRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                CreditSecurityRepayRequest req = new CreditSecurityRepayRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.Symbol = request.Symbol;
                req.ExDestination = Utils.Convert(request.Market);
                req.OrderQty = request.Quantity;
                req.CreditPositionType = Utils.Convert(request.CreditPositionType);
                req.InstructionId = request.InstructionID;

                if (!string.IsNullOrEmpty(request.ContractID))
                {
                    req.ContractId = request.ContractID;
                }

                // StockAccount is optional in the same way as ContractID.
                if (!string.IsNullOrEmpty(request.StockAccount))
                {
                    req.StockAccount = request.StockAccount;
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

        /// <summary>
        /// Approves or rejects one pending order. Example: orderId 0 throws "Invalid orderId:0"
        /// before any message is built, and a result of UNKNOWN is refused in the same way. Both
        /// checks run before the try, so these errors are not logged.
        /// </summary>
        public void ApproveOrder(int tradeUnit, long orderId, TRXApprovalStatus result, string rejectedMessage)
        {
            CheckLoginStatus();
            if (orderId <= 0)
            {
                throw new GALRETRAException("Invalid orderId:" + orderId.ToString());
            }
            if (result.Equals(null) || result == TRXApprovalStatus.UNKNOWN)
            {
                throw new GALRETRAException("Invalid approval result:" + result.ToString());
            }
            try
            {
                NewOrderSingleApproval order = new NewOrderSingleApproval();
                order.SessionToken = sessionId;
                order.ClientId = clientId;
                order.Account = tradeUnit;
                order.Status = Utils.Convert(result);
                order.OrderId = orderId;

                // Text is set only for a non-empty rejectedMessage, so an approval without a
                // message sends no Text.
                if (!string.IsNullOrEmpty(rejectedMessage))
                {
                    order.Text = rejectedMessage;
                }

                CheckTradingConnStatus();
                EncodingUtils.SendProtoMessage(order, this.tradingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same checks and flow as ApproveOrder, but basketId becomes ListId in a
        /// NewOrderListApproval. basketId is an int here, while orderId is a long.
        /// </summary>
        public void ApproveBasketOrder(int tradeUnit, int basketId, TRXApprovalStatus result, string rejectedMessage)
        {
            CheckLoginStatus();
            if (basketId <= 0)
            {
                throw new GALRETRAException("Invalid basketId:" + basketId.ToString());
            }
            if (result.Equals(null) || result == TRXApprovalStatus.UNKNOWN)
            {
                throw new GALRETRAException("Invalid approval result:" + result.ToString());
            }
            try
            {
                NewOrderListApproval order = new NewOrderListApproval();
                order.SessionToken = sessionId;
                order.ClientId = clientId;
                order.Account = tradeUnit;
                order.Status = Utils.Convert(result);
                order.ListId = basketId;

                if (!string.IsNullOrEmpty(rejectedMessage))
                {
                    order.Text = rejectedMessage;
                }

                CheckTradingConnStatus();
                EncodingUtils.SendProtoMessage(order, this.tradingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Only QueryRequestNO is validated. It is read before the try, so a null order throws
        /// NullReferenceException straight to the caller, unwrapped and unlogged.
        /// </summary>
        public void ForceRefreshBankBalance(TRXForceRefreshBankBalance order)
        {
            CheckLoginStatus();
            if (string.IsNullOrEmpty(order.QueryRequestNO))
            {
                throw new GALRETRAException("No QueryRequestNO");
            }
            try
            {
                ForceRefreshBankBalanceRequest msg = new ForceRefreshBankBalanceRequest();
                msg.Account = order.TradeUnit;
                msg.CustomerId = order.CustomerID;
                msg.IsFromUi = true;
                msg.QueryRequestNo = order.QueryRequestNO;
                msg.SessionToken = sessionId;
                msg.RequestId = order.RequestID;
                msg.ClientId = clientId;                
                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(msg, this.managingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Both passwords must be non-empty, and the old one is tested first. Example: with both
        /// empty, only "No OldPassword" is thrown. The request goes on the managing socket.
        /// </summary>
        public void ModifyPassword(TRXModifyPassword order)
        {
            CheckLoginStatus();
            if (string.IsNullOrEmpty(order.OldPassword))
            {
                throw new GALRETRAException("No OldPassword");
            }
            if (string.IsNullOrEmpty(order.NewPassword))
            {
                throw new GALRETRAException("No NewPassword");
            }

            try
            {
                ModifyPasswordRequest msg = new ModifyPasswordRequest();
                msg.Account = order.TradeUnit;
                msg.CustomerId = order.CustomerID;
                msg.IsFromUi = true;
                msg.NewPassword = order.NewPassword;
                msg.OldPassword = order.OldPassword;
                msg.SessionToken = sessionId;
                msg.RequestId = order.RequestID;
                msg.ClientId = clientId;
                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(msg, this.managingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }
        /// <summary>
        /// There is no argument check. Every field is read inside the try, so a null order surfaces
        /// as a wrapped GALRETRAException. Currency and Side are copied without Utils.Convert.
        /// </summary>
        public void TransferUnderlyingCash(TRXTransferUnderlyingCash order)
        {
            CheckLoginStatus();
            try
            {
                TransferCashInstrument instrument = new TransferCashInstrument();
                instrument.Account = order.TradeUnit;
                instrument.Currency = order.Curerncy;
                instrument.Side = order.Side;
                instrument.Amount = order.Amount;
                instrument.RequestId = order.RequestID;
                instrument.ClientId = clientId;
                instrument.SessionToken = sessionId;

                // The bank password, cash password and bank number are optional and are sent only
                // when non-empty.
                if (!string.IsNullOrEmpty(order.BankPassword))
                {
                    instrument.BankPassword = order.BankPassword;
                }

                if (!string.IsNullOrEmpty(order.CashPassword) )
                {
                    instrument.CashPassword = order.CashPassword;
                }

                if (!string.IsNullOrEmpty(order.BankNo))
                {
                    instrument.BankNo = order.BankNo;
                }

                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(instrument, this.managingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Copies every position transfer field directly, Destination and CreditTransferType
        /// included, with no Utils.Convert call, and sends the result on the managing socket.
        /// </summary>
        public void TransferUnderlyingPosition(TRXTransferUnderlyingPosition order){
            CheckLoginStatus();
            try
            {
                TransferPositionInstrument instrument = new TransferPositionInstrument();
                instrument.Account = order.TradeUnit;
                instrument.Side = order.Side;
                instrument.Destination = order.Destination;
                instrument.Symbol = order.Symbol;
                instrument.StockAccount = order.StockAccount;
                instrument.CreditTransferType = order.CreditTransferType;
                instrument.Quantity = order.Quantity;
                instrument.RequestId = order.RequestID;
                instrument.ClientId = clientId;
                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(instrument, this.managingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }        
                
        }
        /// <summary>
        /// Example: tradeUnit 0 throws "Invalid trade unit:0". tradeUnit 5 with requestID -1 throws
        /// "Invalid request ID:-1". Both checks run before anything is built.
        /// </summary>
        public void SynchronizeCashRecord(int tradeUnit, long requestID)
        {
            CheckLoginStatus();
            if (tradeUnit <= 0)
            {
                throw new GALRETRAException("Invalid trade unit:" + tradeUnit.ToString());
            }
            if (requestID <= 0)
            {
                throw new GALRETRAException("Invalid request ID:" + requestID.ToString());
            }

            try
            {
                SynchronizeCashRecord record = new SynchronizeCashRecord();
                record.Account = tradeUnit;
                record.RequestId = requestID;
                record.ClientId = clientId;
                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(record, this.managingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// ReconnectTradeUnit, FrozenTradeUnit and UnFrozenTradeUnit send the same
        /// AccountConnAction on the trading socket and differ only in ActionType: Start, Frozen or
        /// Unfrozen. All three refuse a non-positive requestId or tradeUnit first.
        /// </summary>
        public void ReconnectTradeUnit(long requestId, int tradeUnit)
        {
            CheckLoginStatus();
            if (requestId <= 0)
            {
                throw new GALRETRAException("Invalid requestId:" + requestId.ToString());
            }
            if (tradeUnit <= 0)
            {
                throw new GALRETRAException("Invalid tradeUnit:" + tradeUnit.ToString());
            }

            try
            {
                AccountConnAction conAction = new AccountConnAction();
                conAction.RequestId = requestId;
                conAction.ClientId = clientId;
                conAction.Account = tradeUnit;
                conAction.ActionType = AccountConnActionType.Start;

                CheckTradingConnStatus();
                EncodingUtils.SendProtoMessage(conAction, this.tradingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Sent on the managing socket, not the trading socket used by the other account connection
        /// actions. ClientId comes from the clientid argument rather than this connection's
        /// clientId, and that argument is not validated.
        /// </summary>
        public void AccountReLoginConnAction(long requestId, int tradeUnit,int clientid)
        {
            CheckLoginStatus();
            if (requestId <= 0)
            {
                throw new GALRETRAException("Invalid requestId:" + requestId.ToString());
            }
            if (tradeUnit <= 0)
            {
                throw new GALRETRAException("Invalid tradeUnit:" + tradeUnit.ToString());
            }

            try
            {
                AccountReLoginConnAction conAction = new AccountReLoginConnAction();
                conAction.SessionToken = sessionId;
                conAction.RequestId = requestId;
                conAction.ClientId = clientid;
                conAction.Account = tradeUnit;
                conAction.IsFromUi = true;

                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(conAction, this.managingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }
        /// <summary>
        /// Same as ReconnectTradeUnit, with ActionType Frozen.
        /// </summary>
        public void FrozenTradeUnit(long requestId, int tradeUnit)
        {
            CheckLoginStatus();
            if (requestId <= 0)
            {
                throw new GALRETRAException("Invalid requestId:" + requestId.ToString());
            }
            if (tradeUnit <= 0)
            {
                throw new GALRETRAException("Invalid tradeUnit:" + tradeUnit.ToString());
            }

            try
            {
                AccountConnAction conAction = new AccountConnAction();
                conAction.RequestId = requestId;
                conAction.ClientId = clientId;
                conAction.Account = tradeUnit;
                conAction.ActionType = AccountConnActionType.Frozen;

                CheckTradingConnStatus();
                EncodingUtils.SendProtoMessage(conAction, this.tradingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Same as ReconnectTradeUnit, with ActionType Unfrozen.
        /// </summary>
        public void UnFrozenTradeUnit(long requestId, int tradeUnit)
        {
            CheckLoginStatus();
            if (requestId <= 0)
            {
                throw new GALRETRAException("Invalid requestId:" + requestId.ToString());
            }
            if (tradeUnit <= 0)
            {
                throw new GALRETRAException("Invalid tradeUnit:" + tradeUnit.ToString());
            }

            try
            {
                AccountConnAction conAction = new AccountConnAction();
                conAction.RequestId = requestId;
                conAction.ClientId = clientId;
                conAction.Account = tradeUnit;
                conAction.ActionType = AccountConnActionType.Unfrozen;

                CheckTradingConnStatus();
                EncodingUtils.SendProtoMessage(conAction, this.tradingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// BankNo is always copied, while BankPassword is sent only when non-empty. IsFromUi comes
        /// from isUI.
        /// </summary>
        public void QueryBankBalance(TRXBankBalanceQueryRequest request)
        {
            CheckLoginStatus();
            try
            {
                QueryBankBalanceRequest req = new QueryBankBalanceRequest();
                req.SessionToken = sessionId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.ClientId = clientId;
                req.IsFromUi = isUI;
                req.CustomerId = request.CustomerID;
                req.BankNo = request.BankNo;

                if (!string.IsNullOrEmpty(request.BankPassword))
                {
                    req.BankPassword = request.BankPassword;
                }

                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.managingSocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Cash and position queries for the underlying account go on the managing socket rather
        /// than the query socket.
        /// </summary>
        public void QueryUnderlyingAccountCash(TRXUnderlyingAccountCashQueryRequest request)
        {
            CheckLoginStatus();
            try
            {
                QueryAccountCashRequest req = new QueryAccountCashRequest();
                req.SessionToken = sessionId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.ClientId = clientId;
                req.IsFromUi = isUI;
                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.managingSocket);
            }
            catch (GALRETRAException ex)
            {                
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Position counterpart of QueryUnderlyingAccountCash, with the same fields and socket.
        /// </summary>
        public void QueryUnderlyingAccountPosition(TRXUnderlyingAccountPositionQueryRequest request)
        {
            CheckLoginStatus();
            try
            {
                QueryAccountPositionRequest req = new QueryAccountPositionRequest();
                req.SessionToken = sessionId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.ClientId = clientId;
                req.IsFromUi = isUI;
                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.managingSocket);
            }
            catch (GALRETRAException ex)
            {                
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// customerId comes from the argument, not from request. Times are converted only when
        /// isHistory is true, so a live query ignores fromTime and endTime.
        /// </summary>
        public void QueryMonitorMessage(TRXMonitorMessageQueryRequest request, long messgaeId, int customerId, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            try
            {
                QueryMonitorRequest req = new QueryMonitorRequest();
                req.RequestId = request.RequestID;
                req.ClientId = clientId;
                req.MessageType = Utils.Convert(request.MonitorMessageType);
                req.SessionToken = sessionId;
                req.CustomerId = customerId;
                req.IsHistory = isHistory;
                if (isHistory)
                {
                    req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                    req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
                }

                // Example: messgaeId 0 leaves MsgUid unset, while 42 asks for that one message.
                if (messgaeId > 0)
                {
                    req.MsgUid = messgaeId;
                }

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new GALRETRAException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Forwards to the inherited InternalQueryCreditCashRepay. The history form is
        /// QueryHistoryCreditCashRepay.
        /// </summary>
        public void QueryCreditCashRepay(TRXCreditCashQueryRequest request, int CompanyID)
        {
            InternalQueryCreditCashRepay(request, CompanyID);
        }

        public void QueryCreditSecurityRepay(TRXCreditSecurityQueryRequest request, int CompanyID)
        {
            InternalQueryCreditSecurityRepay(request, CompanyID);
        }

        /// <summary>
        /// requestId must be positive, and symbol and account are optional filters. Example:
        /// account 0 or -3 leaves Account unset, and a null or empty symbol leaves Symbol unset.
        /// </summary>
        public void QueryETFCreationRecord(long requestId, int account, string symbol)
        {
            CheckLoginStatus();
            if (requestId <= 0)
            {
                throw new GALRETRAException("No valid request id.");
            }
            try
            {
                QueryETFCreationTradeRequest request = new QueryETFCreationTradeRequest();
                request.SessionToken = sessionId;
                request.ClientId = clientId;
                request.RequestId = requestId;

                if (!string.IsNullOrEmpty(symbol))
                {
                    request.Symbol = symbol;
                }

                if (account > 0)
                {
                    request.Account = account;
                }
                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(request, this.querySocket);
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
        /// <summary>
        /// Same optional-filter rule as QueryETFCreationRecord. A market of Unknown_Destination
        /// leaves ExDestination unset.
        /// </summary>
        public void QueryETFTradedInfo(long requestId, string symbol, TRXMarket market)
        {
            CheckLoginStatus();
            if (requestId <= 0)
            {
                throw new GALRETRAException("No valid request id.");
            }
            try
            {
                QueryETFTradedInfoRequest request = new QueryETFTradedInfoRequest();
                request.SessionToken = sessionId;
                request.ClientId = clientId;
                request.RequestId = requestId;

                if (!string.IsNullOrEmpty(symbol))
                {
                    request.Symbol = symbol;
                }

                if ((!market.Equals(null)) && (market != TRXMarket.Unknown_Destination))
                {
                    request.ExDestination = Utils.Convert(market);
                }

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(request, this.querySocket);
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
        /// <summary>
        /// QueryOrder and QueryCollateralOrder share InternalQueryOrder and differ only in the
        /// QueryOrderType they pass. OnExtraProtoMessage reads the same type on the returned
        /// ClientOrderReportList to pick a handler.
        /// </summary>
        public void QueryOrder(TRXOrderQueryRequest request, int CompanyID)
        {
            InternalQueryOrder(request, CompanyID, QueryOrderType.CommonOrder);
        }

        /// <summary>
        /// CompanyID becomes CustomerId, and BusinessType is converted before sending.
        /// </summary>
        public void QueryUnfinishedOrder(TRXUnfinishedOrderQueryRequest request, int CompanyID)
        {
            CheckLoginStatus();
            Utils.Check(request);

            try
            {
                QueryUnfinishedOrderRequest req = new QueryUnfinishedOrderRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.Account = request.TradeUnit;
                req.RequestId = request.RequestID;
                req.BusinessType = Utils.Convert(request.BusinessType);
                req.CustomerId = CompanyID;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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
        /// <summary>
        /// A reply list tagged CollateralInOutOrder is routed to HandleQueryCollateralOrder rather
        /// than to the common order handler.
        /// </summary>
        public void QueryCollateralOrder(TRXOrderQueryRequest request, int CompanyID)
        {
            InternalQueryOrder(request, CompanyID, QueryOrderType.CollateralInOutOrder);
        }

        public void QueryBalance(TRXBalanceQueryRequest request, int CompanyID)
        {
            InternalQueryBalance(request, CompanyID);
        }

        /// <summary>
        /// The position type is fixed to NormalPostionType.
        /// </summary>
        public void QueryPosition(TRXPositionQueryRequest request, int CompanyID)
        {
            InternalQueryPosition(request, CompanyID, QueryPositionType.NormalPostionType);
        }

        public void QueryTrade(TRXTradeQueryRequest request, int CompanyID)
        {
            InternalQueryTrade(request, CompanyID);
        }

        /// <summary>
        /// The live query passes isHistory false with default bounds. QueryHistoryCreditAsset
        /// passes true with the caller's bounds.
        /// </summary>
        public void QueryCreditAsset(TRXCreditAssetQueryRequest request, int CompanyID)
        {
            InternalQueryCreditAsset(request, CompanyID, false, default(DateTime), default(DateTime));
        }

        /// <summary>
        /// Passes the caller's bounds with isHistory false. QueryHistorySecurityLiability passes
        /// the same arguments with true.
        /// </summary>
        public void QuerySecurityLiability(TRXSecurityLiabilityQueryRequest request, DateTime fromTime, DateTime endTime, int CompanyID)
        {
            InternalQuerySecurityLiability(request, fromTime, endTime, CompanyID, false);
        }

        /// <summary>
        /// Same pairing as the security liability queries, with QueryHistoryFinancingLiability as
        /// the history form.
        /// </summary>
        public void QueryFinancingLiability(TRXFinancingLiabilityQueryRequest request, DateTime fromTime, DateTime endTime, int CompanyID)
        {
            InternalQueryFinancingLiability(request, fromTime, endTime, CompanyID, false);
        }

        public void QueryBorrowingSecurity(TRXBorrowingSecurityQueryRequest request, int CompanyID)
        {
            InternalQueryBorrowingSecurity(request, CompanyID);
        }

        /// <summary>
        /// Symbol is an optional filter that is left unset when empty. The reply,
        /// ClientCollateralSecurityList, is mapped by HandleQueryCollateralSecurity.
        /// </summary>
        public void QueryCollateralSecurity(TRXCollateralQueryRequest request)
        {
            CheckLoginStatus();
            Utils.Check(request);

            try
            {
                QueryCollateralSecurityRequest req = new QueryCollateralSecurityRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = request.RequestID;
                req.IsFromUi = isUI;
                if (!string.IsNullOrEmpty(request.Symbol))
                {
                    req.Symbol = request.Symbol;
                }

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// Like the other two-market cash requests, this goes on the managing socket and takes
        /// IsFromUi from isUI.
        /// </summary>
        public void QueryTwoMarketAccountCashRequest(long requestId, int account)
        {
            CheckLoginStatus();
            try
            {
                QueryTwoMarketAccountCashRequest req = new QueryTwoMarketAccountCashRequest();
                req.SessionToken = sessionId;
                req.Account = account;
                req.ClientId = clientId;
                req.RequestId = requestId;
                req.IsFromUi = isUI;

                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.managingSocket);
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

        /// <summary>
        /// Same shape as QueryTwoMarketAccountCashRequest, for the cash balance task.
        /// </summary>
        public void QueryTwoMarketAccountCashBalanceTaskRequest(long requestId, int account)
        {
            CheckLoginStatus();
            try
            {
                QueryTwoMarketAccountCashBalanceTaskRequest req = new QueryTwoMarketAccountCashBalanceTaskRequest();
                req.SessionToken = sessionId;
                req.Account = account;
                req.ClientId = clientId;
                req.RequestId = requestId;
                req.IsFromUi = isUI;

                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.managingSocket);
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

        
        /// <summary>
        /// Account and ClientId are written both to the task and to the outer instrument. Currency
        /// is fixed to Hkd, since no argument selects it. startTime and stopTime are passed as raw
        /// longs, not converted from DateTime.
        /// </summary>
        public void TwoMarketAccountCashBalanceInstrument(long requestId, int account, long startTime, long stopTime,
                                                          double diff_threshold, int interval,
                                                          CashBalanceTaskActionType actionType,
                                                          SelfPeerSystemType selfPeerSystemType, double minAmount)
        {
            CheckLoginStatus();
            try
            {
                TwoMarketAccountCashBalanceTask task = new TwoMarketAccountCashBalanceTask();
                task.Account = account;
                task.ClientId = clientId;
                task.Currency = Currency.Hkd;                
                task.StartTime = startTime;
                task.StopTime = stopTime;
                task.Interval = interval;
                task.DiffThreshold = diff_threshold;
                task.MinAmountSystem = selfPeerSystemType;
                task.MinAmount = minAmount;

                TwoMarketAccountCashBalanceInstrument req = new TwoMarketAccountCashBalanceInstrument();
                req.SessionToken = sessionId;
                req.Account = account;
                req.ClientId = clientId;
                req.RequestId = requestId;
                req.ActionType = actionType;
                req.Task = task;

                CheckManagingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.managingSocket);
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

        /// <summary>
        /// Both arguments are validated before the login check. Example: requestId 0 throws "No
        /// requestId." even on a logged-out connection.
        /// </summary>
        public void QueryETFLegInfo(long requestId, string symbolWithSuffix)
        {
            if (requestId <= 0)
            {
                throw new GALRETRAException("No requestId.");
            }
            if(string.IsNullOrEmpty(symbolWithSuffix))
            {
                throw new GALRETRAException("No symbol with suffix.");
            }

            CheckLoginStatus();
            try
            {             
                QueryETFLegsRequest req = new QueryETFLegsRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestId;
                req.SymbolWithSuffix = symbolWithSuffix;
                req.IsFromUi = isUI;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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
        /// <summary>
        /// Passes an empty symbol and Unknown_Destination. InternalQuerySecuritiesInfo sets Symbol
        /// and ExDestination only for a non-empty symbol, so this form sends no symbol filter.
        /// </summary>
        public void QuerySecuritiesInfo(TRXSecurityQueryRequest request)
        {
            InternalQuerySecuritiesInfo(request, "", TRXMarket.Unknown_Destination);
        }

        /// <summary>
        /// Requires both filters. Example: a symbol with Unknown_Destination throws "No valid
        /// market to query securitites info." before the login check.
        /// </summary>
        public void QuerySecuritiesInfo(TRXSecurityQueryRequest request, string symbol, TRXMarket market)
        {
            if (string.IsNullOrEmpty(symbol))
            {
                throw new GALRETRAException("No symbol to query securitites info.");
            }
            if (market == TRXMarket.Unknown_Destination)
            {
                throw new GALRETRAException("No valid market to query securitites info.");
            }
            InternalQuerySecuritiesInfo(request, symbol, market);
        }

        /// <summary>
        /// The live query passes default bounds and false. QueryHistoryTransferCash passes the
        /// caller's bounds and true.
        /// </summary>
        public void QueryTransferCash(long requestID, int account,int CustomerId)
        {
            InternalQueryTransferCash(requestID, account, CustomerId, default(DateTime), default(DateTime), false);
        }

        /// <summary>
        /// There is no argument check, and account and requestID are sent as given.
        /// </summary>
        public void QueryTransferPosition(long requestID, int account)
        {
            CheckLoginStatus();
            try
            {
                QueryTransferPositionRequest req = new QueryTransferPositionRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.Account = account;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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
        /// <summary>
        /// 获取已结算的现金和证券记录
        /// </summary>
        /// <param name="requestID"></param>
        /// <param name="account"></param>
        /// <param name="fromTime"></param>
        /// <param name="endTime"></param>
        public void QuerySettledCashAndSecurityRecordRequest(long requestID, int account, DateTime fromTime, DateTime endTime, int CompanyID)
        {
            CheckLoginStatus();
            if (fromTime.Equals(null))
            {
                throw new Exception("No from time.");
            }
            if (endTime.Equals(null))
            {
                throw new Exception("No end time.");
            }

            // Unlike most methods here, the preceding checks throw a plain Exception rather than
            // GALRETRAException.
            try
            {
                QuerySettledCashAndSecurityRecordRequest req = new QuerySettledCashAndSecurityRecordRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.Account = account;
                // Both bounds are converted as given, default or not.
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
                req.CustomerId = CompanyID;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
            }
            catch (GALRETRAException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// The live form passes default bounds and false. QueryHistoryNonTradeableCashRecord passes
        /// the caller's bounds and true.
        /// </summary>
        public void QueryNonTradeableCashRecord(long requestID, int account, int customerID)
        {
            InternalQueryNonTradeableCashRecord(requestID, account, default(DateTime), default(DateTime), false, customerID);
        }

        public void QueryTransferPositionRecord(long requestID, int account)
        {
            CheckLoginStatus();
            try
            {
                QueryTransferPositionRecordRequest req = new QueryTransferPositionRecordRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.Account = account;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// symbol is an optional filter, and account is always sent.
        /// </summary>
        public void QueryRedemptionTradeRequest(long requestID, int account, string symbol)
        {
            CheckLoginStatus();
            try
            {
                QueryRedemptionTradeRequest req = new QueryRedemptionTradeRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.Account = account;
                if (!string.IsNullOrEmpty(symbol))
                {
                    req.Symbol = symbol;
                }

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        public void QueryHistoryCreditCashRepay(TRXCreditCashQueryRequest request, DateTime fromTime, DateTime endTime, int CompanyID)
        {
            InternalHistoryQueryCreditCashRepay(request, fromTime, endTime, CompanyID);
        }

        public void QueryHistoryCreditSecurityRepay(TRXCreditSecurityQueryRequest request, DateTime fromTime, DateTime endTime, int CompanyID)
        {
            InternalHistoryQueryCreditSecurityRepay(request, fromTime, endTime, CompanyID);
        }

        public void QueryHistoryBalance(TRXBalanceQueryRequest request, DateTime fromTime, DateTime endTime,int CompanyID)
        {
            InternalQueryHistoryBalance(request, fromTime, endTime, CompanyID);
        }
        /// <summary>
        /// Overloads of the history queries that take no CompanyID pass 0 in its place.
        /// </summary>
        public void QueryHistoryBalance(TRXBalanceQueryRequest request,DateTime fromTime, DateTime endTime)
        {
            InternalQueryHistoryBalance(request, fromTime, endTime,0);
        }
        public void QueryHistoryPosition(TRXPositionQueryRequest request, DateTime fromTime, DateTime endTime,int CompanyID)
        {
            InternalQueryHistoryPosition(request, fromTime, endTime, CompanyID);
        }

        public void QueryHistoryPosition(TRXPositionQueryRequest request,DateTime fromTime, DateTime endTime)
        {
            InternalQueryHistoryPosition(request, fromTime, endTime, 0);
        }
        public void QueryHistoryOrders(TRXOrderQueryRequest request, DateTime fromTime, DateTime endTime, int CompanyID)
        {
            InternalQueryHistoryOrders(request, fromTime, endTime, CompanyID, QueryOrderType.CommonOrder);
        }
        public void QueryHistoryOrders(TRXOrderQueryRequest request,DateTime fromTime, DateTime endTime)
        {
            InternalQueryHistoryOrders(request, fromTime, endTime, 0, QueryOrderType.CommonOrder);
        }

        public void QueryHistoryTrade(TRXTradeQueryRequest request, DateTime fromTime, DateTime endTime,int CompanyID)
        {
            InternalQueryHistoryTrade(request, fromTime, endTime, CompanyID);
        }

        public void QueryHistoryTransferCash(long requestID, int account,int CustomerId, DateTime fromTime, DateTime endTime)
        {
            // Same internal method as QueryTransferCash, with the caller's bounds and the history
            // flag set.
            InternalQueryTransferCash(requestID, account, CustomerId, fromTime, endTime, true);
        }

        public void QueryHistoryNonTradeableCashRecord(long requestID, int account, DateTime fromTime, DateTime endTime, int CustomerID)
        {
            InternalQueryNonTradeableCashRecord(requestID, account, fromTime, endTime, true, CustomerID);
        }

        public void QueryHistoryTrade(TRXTradeQueryRequest request, DateTime fromTime, DateTime endTime)
        {
            InternalQueryHistoryTrade(request, fromTime, endTime,0);
        }

        public void QueryHistoryCollateralOrder(TRXOrderQueryRequest request, DateTime fromTime, DateTime endTime, int CompanyID)
        {
            InternalQueryHistoryOrders(request, fromTime, endTime, CompanyID, QueryOrderType.CollateralInOutOrder);
        }

        public void QueryHistoryCreditAsset(TRXCreditAssetQueryRequest request, DateTime fromTime, DateTime endTime, int CompanyID)
        {
            InternalQueryCreditAsset(request, CompanyID, true, fromTime, endTime);
        }

        public void QueryHistorySecurityLiability(TRXSecurityLiabilityQueryRequest request, DateTime fromTime, DateTime endTime, int CompanyID)
        {
            InternalQuerySecurityLiability(request, fromTime, endTime, CompanyID, true);
        }

        public void QueryHistoryFinancingLiability(TRXFinancingLiabilityQueryRequest request, DateTime fromTime, DateTime endTime, int CompanyID)
        {
            InternalQueryFinancingLiability(request, fromTime, endTime, CompanyID, true);
        }

        /// <summary>
        /// 手工refresh相应信息, 结果通过前置的Refresh相应进行通知
        /// </summary>
        /// <param name="refreshType"></param>
        /// <param name="requestID"></param>
        /// <param name="account"></param>
        /// <param name="extraInfo"></param>
        public void SendForceRefreshRequest(TRXForceRefreshQueryType refreshType, long requestID, int account, string extraInfo)
        {
            // Only requestID is checked. ExtraInfo is assigned without a null test, so a null
            // extraInfo makes the Google.Protobuf setter throw, and that surfaces as a wrapped
            // GALRETRAException.
            CheckLoginStatus();
            if (requestID <= 0)
            {
                throw new GALRETRAException("No RequestID");
            }
            try
            {
                ForceQueryRequest req = new ForceQueryRequest();

                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.IsFromUi = isUI;
                req.Account = account;
                req.RefreshQueryType = Utils.Convert(refreshType);

                req.ExtraInfo = extraInfo;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// 查询IPO申购的股票代码
        /// </summary>
        /// <param name="requestID"></param>
        public void QueryIPOSecurities(long requestID)
        {
            // Needs only a positive requestID. The request carries no account.
            CheckLoginStatus();
            if (requestID <= 0)
            {
                throw new GALRETRAException("No RequestID");
            }
            try
            {
                QueryIPOSecuritiesRequest req = new QueryIPOSecuritiesRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.IsFromUi = isUI;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// 获取股东大会资讯
        /// </summary>
        /// <param name="requestID"></param>
        public void QueryShareholderMeetings(long requestID)
        {
            // Same shape as QueryIPOSecurities.
            CheckLoginStatus();

            if (requestID <= 0)
            {
                throw new GALRETRAException("No RequestID");
            }
            try
            {
                QueryShareholderMeetingRequest req = new QueryShareholderMeetingRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.IsFromUi = isUI;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// 根据股东大会的会议編号查询股東大会所有提案明细
        /// </summary>
        /// <param name="requestID"></param>
        /// <param name="meetingSeq"></param>
        public void QueryMeetingProposals(long requestID, string meetingSeq)
        {
            // meetingSeq has no check, so a null value throws in the string setter and is wrapped
            // in the catch below.
            CheckLoginStatus();

            if (requestID <= 0)
            {
                throw new GALRETRAException("No RequestID");
            }

            try
            {
                QueryMeetingProposalRequest req = new QueryMeetingProposalRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.MeetingSequence = meetingSeq;
                req.IsFromUi = isUI;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// Adds the account to the QueryIPOSecurities shape.
        /// </summary>
        public void QueryIPOQuota(long requestID, int account)
        {
            CheckLoginStatus();
            if (requestID <= 0)
            {
                throw new GALRETRAException("No RequestID");
            }
            try
            {
                QueryIPOQuotaRequest req = new QueryIPOQuotaRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.IsFromUi = isUI;
                req.Account = account;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// Both bounds are always converted, and companyID becomes CustomerId.
        /// </summary>
        public void QueryApplyingNewIPOResultRequest(long requestID, int account, DateTime fromTime,
                                                         DateTime endTime,int companyID)
        {
            CheckLoginStatus();
            if (requestID <= 0)
            {
                throw new GALRETRAException("No RequestID");
            }
            try
            {
                QueryApplyingNewIPOResultRequest req = new QueryApplyingNewIPOResultRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.IsFromUi = isUI;
                req.Account = account;
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
                req.CustomerId = companyID;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// Same fields and conversion as QueryApplyingNewIPOResultRequest.
        /// </summary>
        public void QueryHistoryNewStockMatchNORequest(long requestID, int account, DateTime fromTime,
                                                         DateTime endTime, int companyID)
        {
            CheckLoginStatus();
            if (requestID <= 0)
            {
                throw new GALRETRAException("No RequestID");
            }
            try
            {
                QueryHistoryNewStockMatchNORequest req = new QueryHistoryNewStockMatchNORequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.IsFromUi = isUI;
                req.Account = account;
                req.BeginTime = Utils.ToyyyyMMddHHmmssfff(fromTime);
                req.EndTime = Utils.ToyyyyMMddHHmmssfff(endTime);
                req.CustomerId = companyID;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// 顾客查询自己有哪些code权限
        /// </summary>
        /// <param name="requestID"></param>
        public void QueryOptions(long requestID)
        {
            // Needs only a positive requestID.
            CheckLoginStatus();
            if (requestID <= 0)
            {
                throw new GALRETRAException("No RequestID");
            }
            try
            {
                QueryOptionRequest req = new QueryOptionRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.IsFromUi = isUI;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        /// <summary>
        /// 顾客查询期权策略
        /// </summary>
        /// <param name="requestID"></param>
        public void QueryOptionStrategies(long requestID)
        {
            // Same shape as QueryOptions.
            CheckLoginStatus();
            if (requestID <= 0)
            {
                throw new GALRETRAException("No RequestID");
            }
            try
            {
                QueryOptionStrategyRequest req = new QueryOptionStrategyRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = requestID;
                req.IsFromUi = isUI;

                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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

        public void QueryOptionAssetRequest(long requestID, int tradeUnit,DateTime fromTime, DateTime endTime,int companyID,bool isHistory)
        {
            InternelQueryOptionAssetRequest(requestID, tradeUnit, fromTime, endTime, companyID, isHistory);
        }
        /// <summary>
        /// The short overload passes default bounds and isHistory false. The other overload passes
        /// the caller's values.
        /// </summary>
        public void QueryOptionAssetRequest(long requestID, int tradeUnit, int companyID)
        {
            InternelQueryOptionAssetRequest(requestID, tradeUnit,default(DateTime),default(DateTime), companyID,false);
        }

        public void QueryOptionCombinationPositionRequest(long requestID, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            InternalQueryOptionCombinationPositionRequest(requestID, tradeUnit, fromTime, endTime, isHistory);
        }

        /// <summary>
        /// The same short-overload pattern as above is used by every option query pair below.
        /// </summary>
        public void QueryOptionCombinationPositionRequest(long requestID, int tradeUnit)
        {
            InternalQueryOptionCombinationPositionRequest(requestID, tradeUnit, default(DateTime), default(DateTime), false);
        }

        public void QueryOptionStrategyCombinationSplitOrderRequest(long requestID, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            InternalOptionStrategyCombinationSplitOrderRequest(requestID, tradeUnit, fromTime, endTime, isHistory);
        }

        public void QueryOptionCombinationExerciseOrderRequest(long requestID, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            InternalOptionCombinationExerciseOrderRequest(requestID, tradeUnit, fromTime, endTime, isHistory);
        }

        public void QueryOptionCombinationExerciseOrderRequest(long requestID, int tradeUnit)
        {
            InternalOptionCombinationExerciseOrderRequest(requestID, tradeUnit, default(DateTime), default(DateTime), false);
        }

        public void QueryOptionStrategyCombinationSplitOrderRequest(long requestID, int tradeUnit)
        {
            InternalOptionStrategyCombinationSplitOrderRequest(requestID, tradeUnit, default(DateTime), default(DateTime), false);
        }

        public void QueryOptionCoveredSecuritiesTransferRequest(long requestID, string normalTradeAccount, int optionTradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            InternalQueryCoveredSecuritiesTransferRequest(requestID, normalTradeAccount, optionTradeUnit, fromTime, endTime, isHistory);
        }

        public void QueryOptionCoveredSecuritiesTransferRequest(long requestID, string normalTradeAccount, int optionTradeUnit)
        {
            InternalQueryCoveredSecuritiesTransferRequest(requestID, normalTradeAccount, optionTradeUnit, default(DateTime), default(DateTime), false);
        }

        public void QueryOptionCoveredSecuritiesRequest(long requestID, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            InternalQueryCoveredSecuritiesRequest(requestID, tradeUnit, fromTime, endTime, isHistory);
        }

        public void QueryOptionCoveredSecuritiesRequest(long requestID, int tradeUnit)
        {
            InternalQueryCoveredSecuritiesRequest(requestID, tradeUnit, default(DateTime), default(DateTime), false);
        }

        public void QueryOptionExerciseDebtRequest(long requestID, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            InternalQueryOptionExerciseDebtRequest(requestID, tradeUnit, fromTime, endTime, isHistory);
        }

        public void QueryOptionExerciseDebtRequest(long requestID, int tradeUnit)
        {
            InternalQueryOptionExerciseDebtRequest(requestID, tradeUnit, default(DateTime), default(DateTime), false);
        }

        public void QueryOptionExerciseGapRequest(long requestID, int tradeUnit, string csRealAccount, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            InternalQueryOptionExerciseGapRequest(requestID, tradeUnit, csRealAccount, fromTime, endTime, isHistory);
        }

        /// <summary>
        /// The argument order differs from the history overload: csRealAccount comes before
        /// tradeUnit here and after it there. Both forward in the internal method's order.
        /// </summary>
        public void QueryOptionExerciseGapRequest(long requestID, string csRealAccount, int tradeUnit)
        {
            InternalQueryOptionExerciseGapRequest(requestID, tradeUnit, csRealAccount, default(DateTime), default(DateTime), false);
        }

        public void QueryOptionExerciseDeliveryRequest(long requestID, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            InternalQueryOptionExerciseDeliveryRequest(requestID, tradeUnit, fromTime, endTime, isHistory);
        }

        public void QueryOptionExerciseDeliveryRequest(long requestID, int tradeUnit)
        {
            InternalQueryOptionExerciseDeliveryRequest(requestID, tradeUnit, default(DateTime), default(DateTime), false);
        }

        public void QueryOptionExerciseAssignRequest(long requestID, int tradeUnit, DateTime fromTime, DateTime endTime, bool isHistory)
        {
            InternalQueryOptionExerciseAssignRequest(requestID, tradeUnit, fromTime, endTime, isHistory);
        }

        public void QueryOptionExerciseAssignRequest(long requestID, int tradeUnit)
        {
            InternalQueryOptionExerciseAssignRequest(requestID, tradeUnit, default(DateTime), default(DateTime), false);
        }

        public void QueryUnusualTradeRequest(long requestID, int customerId, int tradeUnit, DateTime fromTime, DateTime endTime)
        {
            InternalQueryUnusualTradeRequest(requestID, customerId, tradeUnit, fromTime, endTime);
        }

        /// <summary>
        /// Sends the caller's message unchanged, with no session stamping and no try/catch, so any
        /// exception reaches the caller as thrown. It is guarded by CheckAuthConnStatus although it
        /// writes to the managing socket.
        /// </summary>
        public void SendProtoToManagingFront(IMessage message)
        {
            CheckAuthConnStatus();
            EncodingUtils.SendProtoMessage(message, this.managingSocket);
        }

        /// <summary>
        /// JSON form of SendProtoToManagingFront, with the same guard, socket and lack of wrapping.
        /// </summary>
        public void SendJsonToManagingFront(string messageName, Object json)
        {
            CheckAuthConnStatus();
            EncodingUtils.SendJsonMessage(messageName, json, this.managingSocket);
        }

        internal void InternalQuerySecuritiesInfo(TRXSecurityQueryRequest request, string symbol, TRXMarket market)
        {
            CheckLoginStatus();
            Utils.Check(request);
            try
            {
                QuerySecuritiesRequest req = new QuerySecuritiesRequest();
                req.SessionToken = sessionId;
                req.ClientId = clientId;
                req.RequestId = request.RequestID;
                req.SecuritiesType = Utils.Convert(request.SecurityType);
                req.IsFromUi = isUI;
                req.SendLegsBack = request.SendLegsBack;

                if (!request.UpdateTime.Equals(null))
                {
                    req.UpdateTime = Utils.ToyyyyMMddHHmmssfff(request.UpdateTime);
                }

                // Symbol and market travel together: ExDestination is set only when a symbol is
                // given, so a market passed without a symbol is ignored.
                if (!string.IsNullOrEmpty(symbol))
                {
                    req.Symbol = symbol;
                    req.ExDestination = Utils.Convert(market);
                }
                CheckQueryingConnStatus();
                EncodingUtils.SendProtoMessage(req, this.querySocket);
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
        /// <summary>
        /// Generated Google.Protobuf classes are sealed, so at most one is test matches and the
        /// branch order does not change the result. Each recognised type becomes a spi callback,
        /// and anything else falls through to OnProtoMessageArrived.
        /// </summary>
        protected override void OnExtraProtoMessage(IMessage msg)
        {
            if (msg is ClientCashReportList)
            {
                HandleQueryHistoryReport(msg as ClientCashReportList);
            }
            else if (msg is ClientPositionReportList)
            {
                HandleQueryHistoryReport(msg as ClientPositionReportList);
            }
            else if (msg is ClientTradeReportList)
            {
                HandleQueryHistoryReport(msg as ClientTradeReportList);
            }
            else if (msg is ClientOrderReportList)
            {
                ClientOrderReportList list = msg as ClientOrderReportList;
                // A list whose OrderType is neither CommonOrder nor CollateralInOutOrder matches
                // no branch below and is dropped with no log line and no event.
                if (list.OrderType.Equals(null))
                {
                    Logger.Error("No order type found in ClientOrderReportList.");
                    return;
                }
                else if (list.OrderType == QueryOrderType.CommonOrder)
                {
                    HandleQueryHistoryReport(list);
                }
                else if (list.OrderType == QueryOrderType.CollateralInOutOrder)
                {
                    HandleQueryCollateralOrder(list);
                }
            }
            else if (msg is ClientFinancingLiabilityList)
            {
                ClientFinancingLiabilityList list = msg as ClientFinancingLiabilityList;
                HandleQueryUIFinancingLiability(list);
            }
            else if (msg is ClientCreditAssetReportList)
            {
                ClientCreditAssetReportList list = msg as ClientCreditAssetReportList;
                HandleQueryUICreditAsset(list);
            }
            else if (msg is ClientSecurityLiabilityList)
            {
                ClientSecurityLiabilityList list = msg as ClientSecurityLiabilityList;
                HandleQueryUISecurityLiability(list);
            }
            else if (msg is CreditCashRepayReport)
            {
                HandleCashRepayReport(msg as CreditCashRepayReport);
            }
            else if (msg is CreditSecurityRepayReport)
            {
                HandleSecurityRepayReport(msg as CreditSecurityRepayReport);
            }
            else if (msg is ClientSecurityRepayList)
            {
                HandleQueryCreditSecurityRepayList(msg as ClientSecurityRepayList);
            }
            else if (msg is ClientCashRepayList)
            {
                HandleQueryCreditCashRepayList(msg as ClientCashRepayList);
            }
            else if (msg is RiskWarningMsg)
            {
                HandleRiskWarningMessage(msg as RiskWarningMsg);
            }
            else if (msg is ExecutionReportEx)
            {
                HandleCollateralExecutionReportEx(msg as ExecutionReportEx);
            }
            else if (msg is ClientCollateralSecurityList)
            {
                HandleQueryCollateralSecurity(msg as ClientCollateralSecurityList);
            }
            else if (msg is OrderActionReject)
            {
                HandleOrderActionReject(msg as OrderActionReject);
            }
            else if (msg is OptionStrategyCombinationSplitReport)
            {
                HandleOptionStrategyCombinationSplitReport(msg as OptionStrategyCombinationSplitReport);
            }
            else if (msg is OptionCombinationExerciseReport)
            {
                HandleOptionCombinationExerciseReport(msg as OptionCombinationExerciseReport);
            }
            else if (msg is CoveredSecuritiesFrozenReport)
            {
                HandleCoveredSecuritiesFrozenReport(msg as CoveredSecuritiesFrozenReport);
            }
            else
            {
                // Fallback for every unmapped proto type. With no subscriber, the message is
                // discarded.
                OnProtoMessageArrived?.Invoke(this, msg);
            }
        }

        protected override void OnExtraJsonMessage(JsonMessage msg)
        {
            OnJsonMessageArrived?.Invoke(this, msg);
        }

        /// <summary>
        /// Builds a successful TRXUILoginResponse from the server's session token, RandomFlag and
        /// UserType. ErrorMessage is set to an empty string rather than left null.
        /// </summary>
        protected override void OnUILoginSuccess(LoginResponse result)
        {
            if (result.Equals(null))
            {
                OnUILoginFailure("No login result received.");
            }
            else
            {
                TRXUILoginResponse info = new TRXUILoginResponse();
                info.IsSuccess = true;
                info.ErrorMessage = "";
                info.SessionID = result.SessionToken;
                info.RandomFlag = result.RandomFlag;                
                info.UserType = result.UserType;

                managingSpi?.OnUILogin(info);
            }
        }

        /// <summary>
        /// Also reached from OnUILoginSuccess, so both outcomes reach the spi through the same
        /// OnUILogin callback.
        /// </summary>
        protected override void OnUILoginFailure(string message)
        {
            TRXUILoginResponse info = new TRXUILoginResponse();
            info.IsSuccess = false;
            info.ErrorMessage = message;
            managingSpi?.OnUILogin(info);
        }        

        /// <summary>
        /// These three handlers only forward, so it is subscribers of OnProtoMessageArrived, not
        /// the spi, that see these reports.
        /// </summary>
        private void HandleOptionStrategyCombinationSplitReport(OptionStrategyCombinationSplitReport report)
        {
            OnProtoMessageArrived?.Invoke(this, report);
        }

        private void HandleOptionCombinationExerciseReport(OptionCombinationExerciseReport report)
        {
            OnProtoMessageArrived?.Invoke(this, report);
        }

        private void HandleCoveredSecuritiesFrozenReport(CoveredSecuritiesFrozenReport report)
        {
            OnProtoMessageArrived?.Invoke(this, report);
        }

        /// <summary>
        /// The header (HasError, ErrorMessage, RequestID, IsLast) is filled identically on both
        /// paths. A failed reply is passed on at once with no securities list assigned.
        /// </summary>
        private void HandleQueryCollateralSecurity(ClientCollateralSecurityList list)
        {
            TRXCollateralSecurityList result = new TRXCollateralSecurityList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;

            if (!list.IsSuccess)
            {
                managingSpi?.OnQueryCollateralSecurity(result);
            }
            else
            {
                // Reports is a Google.Protobuf repeated field and is never null, so this branch
                // runs for every successful reply. Zero reports yield an empty list.
                if (list.Reports != null)
                {
                    result.CollateralSecurities = new List<TRXCollateralSecurity>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientCollateralSecurity report = list.Reports[i];
                        TRXCollateralSecurity security = new TRXCollateralSecurity();
                        security.DeskID = report.DeskId;
                        security.Symbol = report.Symbol;
                        security.Market = Utils.Convert(report.Destination);
                        security.ConversionRate = report.ConversionRate;
                        security.FloatRate = report.FloatRate;
                        security.Status = Utils.Convert(report.Status);
                        security.AssetPrice = report.AssetPrice;
                        security.FundStatus = Utils.Convert(report.FundStatus);
                        // TradingDay is parsed as a date only, and UpdateTime as a millisecond
                        // timestamp.
                        security.TradingDay = Utils.ToDateTimeFromYYYYMMdd(report.TradingDay);
                        security.UpdateTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.UpdatingTime);
                        result.CollateralSecurities.Add(security);
                    }
                    managingSpi?.OnQueryCollateralSecurity(result);
                }
            }
        }

        /// <summary>
        /// Only Resume and Suspend rejects reach the spi. Any other action type produces no
        /// callback. An exception here, including one thrown by the spi, is logged and goes no
        /// further.
        /// </summary>
        private void HandleOrderActionReject(OrderActionReject action)
        {
            try
            {
                if (action.ActionType.Equals(OrderActionType.ResumeAction))
                {
                    TRXAlgoOrderResumeReject reject = new TRXAlgoOrderResumeReject();
                    reject.ClientOrderID = action.OrigClOrdId;
                    reject.OrderID = action.OrderId;
                    reject.BasketID = action.ListId;
                    reject.ErrorMessage = action.Text;
                    managingSpi?.OnResumeReject(reject);
                }
                else if (action.ActionType.Equals(OrderActionType.SuspendAction))
                {
                    TRXAlgoOrderSuspendReject reject = new TRXAlgoOrderSuspendReject();
                    reject.ClientOrderID = action.OrigClOrdId;
                    reject.OrderID = action.OrderId;
                    reject.BasketID = action.ListId;
                    reject.ErrorMessage = action.Text;
                    managingSpi?.OnSuspendReject(reject);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// IsHistory on the reply chooses between the history and live collateral callbacks, on the
        /// failure path and the success path alike.
        /// </summary>
        private void HandleQueryCollateralOrder(ClientOrderReportList list)
        {
            TRXCollateralOrderReportList result = new TRXCollateralOrderReportList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            if (!list.IsSuccess)
            {
                if (list.IsHistory)
                {
                    managingSpi?.OnQueryHistoryCollateralOrder(result);
                }
                else
                {
                    managingSpi?.OnQueryCollateralOrder(result);
                }

            }
            else
            {
                if (list.Reports != null)
                {
                    result.Orders = new List<TRXCollateralOrderReport>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientOrderReport report = list.Reports[i];
                        TRXCollateralOrderReport order = new TRXCollateralOrderReport();
                        order.ClientID = report.ClientId;
                        order.CreditTradeUnit = report.Account;
                        order.NormalTradeUnit = report.CounterAccount;
                        order.Symbol = report.Symbol;
                        order.Market = Utils.Convert(report.ExDestination);
                        order.ClientOrderID = report.ClOrdId;
                        order.OrderID = report.OrderId;
                        order.OrderTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.OrderTime);
                        order.TransactTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.TransactTime);
                        order.OrderStatus = Utils.Convert(report.OrderStatus);
                        
                        // Maps the two collateral sides back to actions. Any other side leaves
                        // Action at its default value.
                        if (report.Side == com.cytatix.jalratra.common.netcomm.proto.Side.CollateralTransIn)
                        {
                            order.Action = TRXCollateralActionType.FromNormalAccountToCredit;
                        }
                        else if (report.Side == com.cytatix.jalratra.common.netcomm.proto.Side.CollateralTransOut)
                        {
                            order.Action = TRXCollateralActionType.FromCreditToNormalAccount;
                        }
                        // The report's quantities are cast explicitly to long to fit the TRX
                        // fields.
                        order.Quantity = (long)report.OrderQty;
                        order.CumQty = (long)report.CumQty;
                        order.LeavesQty = (long)report.LeavesQty;
                        order.ErrorMessage = report.Text;
                        result.Orders.Add(order);

                    }
                    if (list.IsHistory)
                    {
                        managingSpi?.OnQueryHistoryCollateralOrder(result);
                    }
                    else
                    {
                        managingSpi?.OnQueryCollateralOrder(result);
                    }
                }
            }
        }

        private void HandleCollateralExecutionReportEx(ExecutionReportEx report)
        {
            ExecutionReport body = report.Report;
            OriginalOrderInfo origin = report.Order;

            long orderID = 0;
            
            // For a cancel, the report's ClOrdId belongs to the cancel request (the FIX
            // convention). The client order id of the order itself is in OrigClOrdId.
            if (body.OrderStatus == OrdStatus.Canceled)
            {
                orderID = body.OrigClOrdId;
            }
            else
            {
                // Example: a cancel report with ClOrdId 502 and OrigClOrdId 501 yields
                // ClientOrderID 501, while a fill yields its own ClOrdId.
                orderID = body.ClOrdId;
            }

            TRXCollateralOrderReport order = new TRXCollateralOrderReport();
            order.ClientID = body.ClientId;
            order.CreditTradeUnit = body.Account;
            // Order-level facts (counter account, symbol, market, side, quantity, order time) come
            // from the original order. State (status, cumulative and leaves quantity, transact
            // time, text) comes from the execution report.
            order.NormalTradeUnit = origin.CounterAccount;
            order.Symbol = origin.Symbol;
            order.ClientOrderID = orderID;
            order.OrderID = body.OrderId;
            order.Market = Utils.Convert(origin.ExDestination);

            if (origin.Side == com.cytatix.jalratra.common.netcomm.proto.Side.CollateralTransIn)
            {
                order.Action = TRXCollateralActionType.FromNormalAccountToCredit;
            }
            else if (origin.Side == com.cytatix.jalratra.common.netcomm.proto.Side.CollateralTransOut)
            {
                order.Action = TRXCollateralActionType.FromCreditToNormalAccount;
            }
            order.Quantity = origin.OrderQty;
            order.OrderStatus = Utils.Convert(body.OrderStatus);
            order.CumQty = body.CumQty;
            order.LeavesQty = body.LeavesQty;
            order.OrderTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(origin.OrderTime);
            order.TransactTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(body.TransactTime);
            order.ErrorMessage = body.Text;
            // Only the callback is inside the try. A mapping exception above propagates, while one
            // thrown by the spi is logged and stops here.
            try
            {
                managingSpi?.OnCollateralOrderReport(order);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

        private void HandleRiskWarningMessage(RiskWarningMsg msg)
        {
            TRXRiskWarningMessage message = new TRXRiskWarningMessage();
            message.Process = msg.ProcessCode;
            message.ClientID = msg.ClientId;
            message.TradeUnit = msg.Account;
            message.ClientOrderID = msg.ClOrdId;
            message.OrderID = msg.OrderId;
            message.WarningMessage = msg.WarningMsg;
            message.MessageID = msg.MsgId;
            // Uses FromYYYYMMDDHHMMSS, a seconds-level parser, unlike the millisecond parser the
            // other reports use.
            message.WarningTime = Utils.FromYYYYMMDDHHMMSS(msg.MsgTime);            
            managingSpi?.OnRiskWarning(message);
        }

        private void HandleCashRepayReport(CreditCashRepayReport msg)
        {
            TRXCreditCashRepayReport report = new TRXCreditCashRepayReport();
            report.TradeUnit = msg.Account;
            report.RequestID = msg.RequestId;
            report.OrderID = msg.OrderId;
            report.OrderAmount = msg.OrderAmount;
            report.TradeAmount = msg.TradedAmount;
            report.ContractID = msg.ContractId;
            report.IsSuccess = msg.IsSuccess;
            // OrderTime and ReportTime both come from TransactTime, so they are equal in every
            // report built here.
            report.OrderTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(msg.TransactTime);
            report.ReportTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(msg.TransactTime);
            report.CreditPositionType = Utils.Convert(msg.CreditPositionType);
            report.ErrorMessage = msg.ErrorMsg;
            report.InstructionID = msg.InstructionId;
            managingSpi?.OnCreditCashRepayReport(report);
        }

        private void HandleSecurityRepayReport(CreditSecurityRepayReport msg)
        {
            TRXCreditSecurityRepayReport report = new TRXCreditSecurityRepayReport();
            report.TradeUnit = msg.Account;
            report.RequestID = msg.RequestId;
            report.OrderID = msg.OrderId;
            report.Symbol = msg.Symbol;
            report.Market = Utils.Convert(msg.ExDestination);
            report.OrderQty = msg.OrderQty;
            report.ContractID = msg.ContractId;
            report.StockAccount = msg.StockAccount;
            report.ErrorMessage = msg.ErrorMsg;
            report.OrderTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(msg.TransactTime);
            report.ReportTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(msg.TransactTime);
            report.CreditPositionType = Utils.Convert(msg.CreditPositionType);
            // Status is converted with UIUtils, while the other enum fields use Utils.
            report.Status = UIUtils.Convert(msg.Status);
            report.InstructionID = msg.InstructionId;
            managingSpi?.OnCreditSecurityRepayReport(report);
        }

        /// <summary>
        /// Positions, balances, trades and common orders always go to the history callbacks,
        /// because these four handlers never read IsHistory. A failed reply is passed on with the
        /// header only.
        /// </summary>
        private void HandleQueryHistoryReport(ClientPositionReportList list)
        {
            TRXPositionList result = new TRXPositionList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            if (!list.IsSuccess)
            {
                managingSpi?.OnQueryHistoryPosition(result);
            }
            else
            {
                if (list.Reports != null)
                {
                    result.Positions = new List<TRXPosition>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientPositionReport report = list.Reports[i];
                        // ToPosition returns a TRXPositionEx with the common fields filled. The
                        // extended fields below are then copied from the same report.
                        TRXPositionEx position = ToPosition(report);
                        position.OpenCost = report.OpenCost;
                        position.CloseProfit = report.CloseProfit;
                        position.CloseQty = report.CloseQty;
                        position.CombinationUsedQty = report.OptionCombQty;
                        position.Commission = report.Commission;
                        position.DutyUsedMargin = report.DutyUsedMargin;
                        position.DynamicMargin = report.DynamicMargin;
                        position.ExercisePnl = report.ExercisePnl;
                        position.ExerciseProfitRatio = report.ExerciseProfitRatio;
                        position.FrozenCash = report.FrozenCash;
                        position.FrozenMargin = report.FrozenMargin;
                        position.LongFrozen = report.LongFrozen;
                        position.MarginRate = report.MarginRate;
                        position.OpenQty = report.OpenQty;
                        position.PositionCost = report.PositionCost;
                        position.PositionProfit = report.PositionProfit;
                        position.ShortFrozen = report.ShortFrozen;
                        position.StaticMargin = report.StaticMargin;
                        result.Positions.Add(position);

                    }
                }

                managingSpi?.OnQueryHistoryPosition(result);
            }
        }

        /// <summary>
        /// Balance version of the history handler. Each report is converted by ToBalance, with
        /// nothing added here.
        /// </summary>
        private void HandleQueryHistoryReport(ClientCashReportList list)
        {
            TRXBalanceList result = new TRXBalanceList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;

            if (!list.IsSuccess)
            {
                managingSpi?.OnQueryHistoryBalance(result);
            }
            else
            {
                if (list.Reports != null)
                {
                    result.Balances = new List<TRXBalance>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientCashReport report = list.Reports[i];
                        TRXBalanceEx balance = ToBalance(report);
                        result.Balances.Add(balance);
                    }
                }
                managingSpi?.OnQueryHistoryBalance(result);
            }
        }

        /// <summary>
        /// Trade version of the history handler. Each report is converted by ToTrade, with nothing
        /// added here.
        /// </summary>
        private void HandleQueryHistoryReport(ClientTradeReportList list)
        {
            TRXTradeReportList result = new TRXTradeReportList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            if (!list.IsSuccess)
            {
                managingSpi?.OnQueryHistoryTrade(result);
            }
            else
            {
                if (list.Reports != null)
                {
                    result.Trades = new List<TRXTradeReport>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientTradeReport report = list.Reports[i];
                        TRXTradeReportEx trade = ToTrade(report);
                        result.Trades.Add(trade);
                    }
                }
                managingSpi?.OnQueryHistoryTrade(result);
            }

        }

        /// <summary>
        /// Receives only lists tagged CommonOrder, as chosen in OnExtraProtoMessage.
        /// </summary>
        private void HandleQueryHistoryReport(ClientOrderReportList list)
        {
            TRXOrderReportList result = new TRXOrderReportList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            if (!list.IsSuccess)
            {
                managingSpi?.OnQueryHistoryOrder(result);
            }
            else
            {
                if (list.Reports != null)
                {
                    result.Orders = new List<TRXOrderReport>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientOrderReport report = list.Reports[i];
                        TRXOrderReportEx order = ToOrder(report);

                        // A parent algo order whose algo has stopped is shown as expired,
                        // whatever status the server reported. Child orders keep the status
                        // reported.
                        if (report.IsAlgoParentOrder)
                        {
                            if (report.ExecType == ExecType.Stopped)
                            {
                                order.OrderStatus = TRXOrderStatus.EXPIRED;
                            }
                        }

                        // Maps back the extended fields that PlaceExtraOrder sends, with
                        // ContactName and ContactPhone landing in ContractName and ContractPhone.
                        order.ExtraTradingType = Utils.Convert(report.ExtraTradingType);
                        order.BlockTradeType = Utils.Convert(report.BlockTradeType);
                        order.LiquidityType = Utils.Convert(report.LiquidityType);
                        order.ContractName = report.ContactName;
                        order.ContractNO = report.ContractNo;
                        order.ContractPhone = report.ContactPhone;
                        order.CounterSeatNO = report.CounterSeatNo;
                        order.StrategyType = Utils.Convert(report.StrategyType);

                        result.Orders.Add(order);

                    }
                }
                managingSpi?.OnQueryHistoryOrder(result);
            }
        }

        /// <summary>
        /// IsHistory on the reply chooses between the history and UI security liability callbacks,
        /// on both paths.
        /// </summary>
        private void HandleQueryUISecurityLiability(ClientSecurityLiabilityList list)
        {
            TRXUISecurityLiabilityList result = new TRXUISecurityLiabilityList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;

            if (!list.IsSuccess)
            {
                if (list.IsHistory)
                {
                    managingSpi?.OnQueryHistorySecurityLiability(result);
                }
                else
                {
                    managingSpi?.OnQueryUISecurityLiability(result);
                }

            }
            else
            {
                if (list.Reports != null)
                {
                    result.SecurityLiabilities = new List<TRXUISecurityLiability>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientSecurityLiability report = list.Reports[i];
                        TRXUISecurityLiability note = new TRXUISecurityLiability();
                        note.TradeUnit = report.Account;
                        note.StockAccount = report.RealTradingAccount;
                        note.Symbol = report.Symbol;
                        note.Market = Utils.Convert(report.ExDestination);
                        note.ContractCode = report.ContractCode;
                        note.OpenDate = Utils.ToDateTimeFromYYYYMMdd(report.OpenDate);
                        note.TotalDebit = report.TotalDebit;
                        note.ContractIncome = report.ContractIncome;
                        note.ContractStatus = Utils.Convert(report.ContractStatus);
                        note.MarginRatio = report.MarginRatio;
                        note.OrderID = report.OrderId;
                        note.ExOrderID = report.ExchangeOrderId;
                        note.OrderPrice = report.OrderPrice;
                        note.OrderQty = report.OrderQty;
                        note.TradePrice = report.TradePrice;
                        note.TradeQty = report.TradeQty;
                        note.TradeTurnover = report.TradeTurnover;
                        note.TradeCharges = report.TradeCharges;
                        note.ContractInitQty = report.ContractInitQty;
                        note.ContractInitCharges = report.ContractInitCharges;
                        note.ContractDayQty = report.ContractDayQty;
                        note.ContractDayCharges = report.ContractDayCharges;
                        note.ContractDayInterest = report.ContractDayInterest;
                        note.InterestPaid = report.InterestPaid;
                        note.QtyPaid = report.QtyPaid;
                        note.ContractInterest = report.ContractInterest;
                        // BondUsed is filled from the report's BondPaid.
                        note.BondUsed = report.BondPaid;
                        note.AnnualRate = report.AnnualRate;
                        note.ReturnDeadline = Utils.ToDateTimeFromYYYYMMdd(report.ReturnDeadline);
                        note.RenewalDueDate = Utils.ToDateTimeFromYYYYMMdd(report.RenewalDueDate);
                        note.TradingDay = Utils.ToDateTimeFromYYYYMMdd(report.TradingDay);
                        note.UpdateTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.UpdatingTime);
                        note.PositionType = Utils.Convert(report.PositionType);
                        note.CashGroupNo = report.CashGroupNo;
                        result.SecurityLiabilities.Add(note);
                    }

                    if (list.IsHistory)
                    {
                        managingSpi?.OnQueryHistorySecurityLiability(result);
                    }
                    else
                    {
                        managingSpi?.OnQueryUISecurityLiability(result);
                    }
                }
            }
        }

        /// <summary>
        /// Same routing as the security liability handler, with a fund-based contract instead of a
        /// quantity-based one.
        /// </summary>
        private void HandleQueryUIFinancingLiability(ClientFinancingLiabilityList list)
        {
            TRXUIFinancingLiabilityList result = new TRXUIFinancingLiabilityList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            if (!list.IsSuccess)
            {
                if (list.IsHistory)
                {
                    managingSpi?.OnQueryHistoryFinancingLiability(result);
                }
                else
                {
                    managingSpi?.OnQueryUIFinancingLiability(result);
                }
            }
            else
            {
                if (list.Reports != null)
                {
                    result.FinancingLiabilities = new List<TRXUIFinancingLiability>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientFinancingLiability report = list.Reports[i];
                        TRXUIFinancingLiability note = new TRXUIFinancingLiability();
                        note.TradeUnit = report.Account;
                        note.StockAccount = report.RealTradingAccount;
                        note.Symbol = report.Symbol;
                        note.Market = Utils.Convert(report.ExDestination);
                        note.OpenDate = Utils.ToDateTimeFromYYYYMMdd(report.OpenDate);
                        note.TotalDebit = report.TotalDebit;
                        note.OrderID = report.OrderId;
                        note.ExOrderID = report.ExchangeOrderId;
                        note.OrderPrice = report.OrderPrice;
                        note.OrderQty = report.OrderQty;
                        note.TradePrice = report.TradePrice;
                        note.TradeQty = report.TradeQty;
                        note.TradeTurnover = report.TradeTurnover;
                        note.TradeCharges = report.TradeCharges;
                        note.ContractInitFund = report.ContractInitFund;
                        note.ContractInitCharges = report.ContractInitCharges;
                        note.ContractDayFund = report.ContractDayFund;
                        note.ContractDayCharges = report.ContractDayCharges;
                        note.ContractDayInterest = report.ContractDayInterest;
                        note.BondUsed = report.BondPaid;
                        note.InterestPaid = report.InterestPaid;
                        note.FundPaid = report.FundPaid;
                        note.ContractCode = report.ContractCode;
                        note.ContractStatus = Utils.Convert(report.ContractStatus);
                        note.ContractIncome = report.ContractIncome;
                        note.MarginRatio = report.MarginRatio;
                        note.ContractInterest = report.ContractInterest;
                        note.AnnualRate = report.AnnualRate;
                        note.ReturnDeadline = Utils.ToDateTimeFromYYYYMMdd(report.ReturnDeadline);
                        note.RenewalDueDate = Utils.ToDateTimeFromYYYYMMdd(report.RenewalDueDate);
                        note.TradingDay = Utils.ToDateTimeFromYYYYMMdd(report.TradingDay);
                        note.UpdateTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.UpdatingTime);
                        note.PositionType = Utils.Convert(report.PositionType);
                        note.CashGroupNo = report.CashGroupNo;
                        result.FinancingLiabilities.Add(note);
                    }

                    if (list.IsHistory)
                    {
                        managingSpi?.OnQueryHistoryFinancingLiability(result);
                    }
                    else
                    {
                        managingSpi?.OnQueryUIFinancingLiability(result);
                    }
                }
            }
        }

        /// <summary>
        /// IsHistory chooses the callback here too. The callback sits after the Reports block,
        /// which runs for every successful reply.
        /// </summary>
        private void HandleQueryUICreditAsset(ClientCreditAssetReportList list)
        {
            TRXUICreditAssetList result = new TRXUICreditAssetList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            if (!list.IsSuccess)
            {
                if (list.IsHistory)
                {
                    managingSpi?.OnQueryHistoryCreditAsset(result);
                }
                else
                {
                    managingSpi?.OnQueryUICreditAsset(result);
                }
            }
            else
            {
                if (list.Reports != null)
                {
                    result.CreditAssets = new List<TRXUICreditAsset>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientCreditAssetReport report = list.Reports[i];
                        TRXUICreditAsset asset = new TRXUICreditAsset();
                        asset.TradeUnit = report.Account;
                        asset.GuarantyAsset = report.GuarantyAsset;
                        asset.TotalDebit = report.TotalDebit;
                        asset.NetAsset = report.NetAsset;
                        asset.MarketValue = report.MarketValue;
                        asset.CashAsset = report.CashAsset;
                        asset.MaintenanceRatio = report.MaintenanceRatio;
                        asset.AvailableMargin = report.AvailableMargin;
                        asset.UsedMargin = report.UsedMargin;
                        asset.WithdrawQuota = report.WithdrawQuota;
                        asset.AvailableBuyCollateral = report.AvailableBuyCollateral;
                        asset.AvailableBuyRepay = report.AvailableBuyRepay;
                        asset.AvailableCashRepay = report.AvailableCashRepay;
                        asset.MarginBuyLimit = report.MarginBuyLimit;
                        asset.AvailableMarginBuy = report.AvailableMarginBuy;
                        asset.UsedMarginBuyQuota = report.UsedMarginBuyQuota;
                        asset.MarginBuyAmount = report.MarginBuyAmount;
                        asset.MarginBuyCommission = report.MarginBuyCommission;
                        asset.MarginBuyInterest = report.MarginBuyInterest;
                        asset.MarginBuyMarketValue = report.MarginBuyMarketValue;
                        asset.ShortSellLimit = report.ShortSellLimit;
                        asset.AvailableToShortSell = report.AvailableToShortSell;
                        asset.UsedShortSellQuota = report.UsedShortSellQuota;
                        asset.ShortSellAmount = report.ShortSellAmount;
                        asset.ShortSellCommission = report.ShortSellCommission;
                        asset.ShortSellInterest = report.ShortSellInterest;
                        asset.ShortSellMarketValue = report.ShortSellMarketValue;
                        asset.ShortSellProfit = report.ShortSellProfit;
                        asset.OtherCommission = report.OtherCommission;
                        asset.OtherAmount = report.OtherAmount;
                        asset.OtherInterest = report.OtherInterest;
                        asset.NoFillMarginBuyAmount = report.NoFillMarginBuyAmount;
                        asset.NoFillShortSellAmount = report.NoFillShortSellAmount;
                        asset.CollateralConversionAsset = report.CollateralConversionAsset; 
                        asset.ShortSellBalance = report.ShortSellBalance;
                        asset.TotalInterest = report.TotalInterest;
                        asset.SecuritiesFinancingCost = report.SecuritiesFinancingCost;
                        asset.CreditLevel = report.CreditLevel;
                        asset.MarginBuyRatio = report.MarginBuyRatio;
                        asset.UsedShortSellAmount = report.UsedShortSellAmount;
                        asset.MarginBuyProfit = report.MarginBuyProfit;
                        asset.UnderlyingMarketValue = report.UnderlyingMarketValue;
                        asset.LeftShortSellAmount = report.LeftShortSellAmount;
                        asset.AvailableIPOAmount = report.AvailableIpoAmount;

                        asset.CollateralFinProdAsset = report.CollateralFinProdAsset;
                        asset.CollateralConversionFinProdAsset = report.CollateralConversionFinProdAsset;
                        asset.CollateralAsset = report.CollateralAsset;
                        asset.UnfairNetAsset = report.UnfairNetAsset;

                        asset.TradingDay = Utils.ToDateTimeFromYYYYMMdd(report.TradingDay);
                        asset.UpdateTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.UpdatingTime);
                        result.CreditAssets.Add(asset);
                    }
                }
                if (list.IsHistory)
                {
                    managingSpi?.OnQueryHistoryCreditAsset(result);
                }
                else
                {
                    managingSpi?.OnQueryUICreditAsset(result);
                }
            }
        }

        /// <summary>
        /// OrderTime and ReportTime both come from the report's OrderTime. IsHistory chooses
        /// between the history and live callbacks.
        /// </summary>
        private void HandleQueryCreditCashRepayList(ClientCashRepayList list)
        {
            TRXCreditCashRepayReportList result = new TRXCreditCashRepayReportList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;
            if (!list.IsSuccess)
            {
                if (list.IsHistory)
                {
                    managingSpi?.OnQueryHistoryCreditCashReapy(result);
                }
                else
                {
                    managingSpi?.OnQueryCreditCashReapy(result);
                }
            }
            else
            {
                if (list.Reports != null)
                {
                    result.Reports = new List<TRXCreditCashRepayReport>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientCashRepayReport report = list.Reports[i];
                        TRXCreditCashRepayReport repay = new TRXCreditCashRepayReport();
                        repay.TradeUnit = report.Account;
                        repay.OrderID = report.OrderId;
                        repay.ContractID = report.ContractId;
                        repay.OrderAmount = report.CashRepayOrderAmount;
                        repay.TradeAmount = report.CashRepayTradeAmount;
                        repay.OrderTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.OrderTime);
                        repay.ReportTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.OrderTime);
                        repay.IsSuccess = report.Success;
                        repay.CreditPositionType = Utils.Convert(report.PositionType);
                        repay.ErrorMessage = report.ErrrorMsg;
                        repay.InstructionID = report.InstructionId;
                        result.Reports.Add(repay);
                    }
                }
                if (list.IsHistory)
                {
                    managingSpi?.OnQueryHistoryCreditCashReapy(result);
                }
                else
                {
                    managingSpi?.OnQueryCreditCashReapy(result);
                }
            }
        }

        /// <summary>
        /// Status is converted with Utils here, while the live CreditSecurityRepayReport handler
        /// uses UIUtils.
        /// </summary>
        private void HandleQueryCreditSecurityRepayList(ClientSecurityRepayList list)
        {
            TRXCreditSecurityRepayReportList result = new TRXCreditSecurityRepayReportList();
            if (!list.IsSuccess)
            {
                result.HasError = true;
                result.ErrorMessage = list.Text;
            }
            else
            {
                result.HasError = false;
            }
            result.RequestID = list.RequestId;
            result.IsLast = list.IsLast;

            if (!list.IsSuccess)
            {
                if (list.IsHistory)
                {
                    managingSpi?.OnQueryHistoryCreditSecurityReapy(result);
                }
                else
                {
                    managingSpi?.OnQueryCreditSecurityReapy(result);
                }
            }
            else
            {
                if (list.Reports != null)
                {
                    result.Reports = new List<TRXCreditSecurityRepayReport>();
                    for (int i = 0; i < list.Reports.Count; ++i)
                    {
                        ClientSecurityRepayReport report = list.Reports[i];
                        TRXCreditSecurityRepayReport repay = new TRXCreditSecurityRepayReport();
                        repay.TradeUnit = report.Account;
                        repay.OrderID = report.OrderId;
                        repay.ContractID = report.ContractId;
                        repay.StockAccount = report.SecRepayStockAccount;
                        repay.Symbol = report.SecRepaySymbol;
                        repay.Market = Utils.Convert(report.Destination);
                        repay.OrderQty = report.SecRepayOrderQty;
                        repay.OrderTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.OrderTime);
                        repay.ReportTime = Utils.ToDateTimeFromyyyyMMddHHmmssfff(report.OrderTime);
                        repay.Status = Utils.Convert(report.SecRepayOrderStatus);
                        repay.CreditPositionType = Utils.Convert(report.PositionType);
                        repay.ErrorMessage = report.ErrrorMsg;
                        repay.InstructionID = report.InstructionId;
                        result.Reports.Add(repay);
                    }
                }
                if (list.IsHistory)
                {
                    managingSpi?.OnQueryHistoryCreditSecurityReapy(result);
                }
                else
                {
                    managingSpi?.OnQueryCreditSecurityReapy(result);
                }
            }

        }

    }
}

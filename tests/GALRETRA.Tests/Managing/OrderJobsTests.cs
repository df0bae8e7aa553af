/*
 * Runs each order job beyond a plain stock order through ManagingConnection and checks what comes
 * back. Results arrive on two paths. The Spi from ManagingConnectionTests records the typed
 * callbacks, while replies collects every protobuf message the connection raises, and WaitReply
 * picks from it by type and condition. Positions and Cash send a query and pick the list with the
 * matching RequestID, so each call within a test needs its own ID. Expected cash and positions are
 * worked out from the prices and quantities of the orders placed in the same test.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Google.Protobuf;
using Xunit;

namespace GALRETRA.Tests.Managing
{
    using com.galretra.api;
    using com.galretra.api.impl;
    using com.galretra.api.managing;
    using Proto = com.cytatix.jalratra.common.netcomm.proto;

    /// <summary>
    /// The order jobs beyond a plain stock order (baskets, algo orders, credit, collateral, ETF,
    /// extra trading types, strategy orders and strategy instructions), sent through
    /// ManagingConnection as HttpChannel sends them, against the trading server stand-in. User 1001
    /// holds the normal trade unit 5001 and the credit trade unit 5002, 1,000,000 in cash each.
    /// </summary>
    public class OrderJobsTests : TradingServerSession
    {
        /// <summary>
        /// Every protobuf message the connection raises, in arrival order. It is never cleared, so
        /// waits match by ID or state rather than by position.
        /// </summary>
        private readonly ConcurrentQueue<IMessage> replies = new ConcurrentQueue<IMessage>();

        /// <summary>
        /// The base gets both trade units of user 1001: the normal unit 5001 and the credit unit
        /// 5002.
        /// </summary>
        public OrderJobsTests() : base(new ManagingConnectionTests.Spi(), 5001, 5002)
        {
            // Subscribed in the constructor, before any test sends, so no proto reply is missed.
            connection.OnProtoMessageArrived += (sender, msg) => replies.Enqueue(msg);
        }

        /// <summary>
        /// Limit order for 600000 on SH_A at 10.5. A null algo makes it a plain order, while with
        /// algo parameters the test expects a parent algo order.
        /// </summary>
        private void Order(int tradeUnit, long clientOrderId, TRXSide side, long quantity, TRXAlgoParameters algo = null)
        {
            connection.PlaceOrder(new TRXSingleOrder
            {
                TradeUnit = tradeUnit,
                ClientOrderID = clientOrderId,
                Symbol = "600000",
                Market = TRXMarket.SH_A,
                Side = side,
                PriceType = TRXPriceType.LIMIT,
                Price = 10.5,
                Quantity = quantity,
                AlgoParameters = algo
            });
        }

        /// <summary>
        /// Spins until a reply of type T meets match, failing the test if the wait runs out. It
        /// then returns the last such reply, which is the latest state when several pushes of the
        /// same object match.
        /// </summary>
        private T WaitReply<T>(Func<T, bool> match) where T : class, IMessage
        {
            Assert.True(SpinWait.SpinUntil(() => replies.OfType<T>().Any(match), Wait));
            return replies.OfType<T>().Last(match);
        }

        /// <summary>
        /// The latest positions of a trade unit, by symbol.
        /// </summary>
        private Dictionary<string, long> Positions(int tradeUnit, long requestId)
        {
            // PositionLists keeps every list answered so far, so the answer is found by RequestID.
            // ToDictionary would throw if a symbol were listed twice.
            connection.QueryPosition(new TRXPositionQueryRequest { TradeUnit = tradeUnit, RequestID = requestId });
            Assert.True(SpinWait.SpinUntil(() => spi.PositionLists.Any(l => l.RequestID == requestId), Wait));
            return spi.PositionLists.First(l => l.RequestID == requestId).Positions.ToDictionary(p => p.Symbol, p => p.LatestQty);
        }

        /// <summary>
        /// Available cash of the trade unit's single balance row, found by RequestID the same way
        /// as in Positions.
        /// </summary>
        private double Cash(int tradeUnit, long requestId)
        {
            ((GALRETRAApi)connection).QueryBalance(new TRXBalanceQueryRequest { TradeUnit = tradeUnit, RequestID = requestId });
            Assert.True(SpinWait.SpinUntil(() => spi.BalanceLists.Any(l => l.RequestID == requestId), Wait));
            return spi.BalanceLists.First(l => l.RequestID == requestId).Balances.Single().AvailableBalance;
        }

        [Fact]
        public void BasketLegsAreFilledUnderTheBasket()
        {
            StartServer(0);

            // Two legs on different markets. The cash checked afterwards is 1,000,000 less 100 ×
            // 10 = 1000 and 200 × 20 = 4000.
            connection.PlaceBasketOrder(new TRXBasketOrder
            {
                TradeUnit = 5001,
                ClientBasketID = 7,
                Legs = new List<TRXBasketLeg>
                {
                    new TRXBasketLeg { ClientOrderID = 71, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 100 },
                    new TRXBasketLeg { ClientOrderID = 72, Symbol = "000001", Market = TRXMarket.SZ_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 20, Quantity = 200 }
                }
            });

            var first = WaitOrder(71, TRXOrderStatus.FILLED);
            var second = WaitOrder(72, TRXOrderStatus.FILLED);
            // The basket gets a server BasketID above zero, and both legs must carry it together
            // with the client's basket ID 7.
            Assert.True(first.BasketID > 0);
            Assert.Equal(first.BasketID, second.BasketID);
            Assert.Equal(7, second.ClientBasketID);
            Assert.Equal(TRXMarket.SZ_A, second.Market);
            Assert.Equal(1000000 - 1000 - 4000, Cash(5001, 1));
        }

        [Fact]
        public void BasketCancelCancelsItsOpenLegs()
        {
            // 60000 keeps both legs open, so the basket cancel finds them unfilled.
            StartServer(60000);
            connection.PlaceBasketOrder(new TRXBasketOrder
            {
                TradeUnit = 5001,
                ClientBasketID = 8,
                Legs = new List<TRXBasketLeg>
                {
                    new TRXBasketLeg { ClientOrderID = 81, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 100 },
                    new TRXBasketLeg { ClientOrderID = 82, Symbol = "600036", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 30, Quantity = 100 }
                }
            });
            var leg = WaitOrder(81, TRXOrderStatus.NEW);
            WaitOrder(82, TRXOrderStatus.NEW);

            // The cancel names the basket by the server's BasketID, taken from a leg report, not
            // by ClientBasketID.
            connection.CancelBasketOrder(new TRXBasketCancelRequest { TradeUnit = 5001, BasketID = leg.BasketID });

            Assert.Equal(leg.BasketID, WaitOrder(81, TRXOrderStatus.CANCELED).BasketID);
            WaitOrder(82, TRXOrderStatus.CANCELED);
            Assert.Empty(spi.Trades);
        }

        [Fact]
        public void AlgoOrderIsSuspendedThenResumedAndFilled()
        {
            // The 600 ms sleep below is longer than this 500, so an empty trade list after it
            // shows the suspended order did not fill.
            StartServer(500);
            Order(5001, 91, TRXSide.BUY, 100, new TRXAlgoParameters { AlgoName = "TWAP", StartTime = DateTime.Today.AddHours(9.5), EndTime = DateTime.Today.AddHours(15) });
            var acknowledged = WaitOrder(91, TRXOrderStatus.NEW);
            Assert.True(acknowledged.IsParentOrder);
            Assert.Equal("TWAP", acknowledged.AlgoParameters.AlgoName);

            connection.SuspendAlgoOrder(new TRXAlgoOrderSuspendRequest { TradeUnit = 5001, OrderID = acknowledged.OrderID });
            WaitOrder(91, TRXOrderStatus.SUSPENDED);
            // Suspending an order that is already SUSPENDED must come back as a suspend reject.
            connection.SuspendAlgoOrder(new TRXAlgoOrderSuspendRequest { TradeUnit = 5001, OrderID = acknowledged.OrderID });
            Assert.True(SpinWait.SpinUntil(() => spi.SuspendRejects.Any(), Wait));
            Assert.Equal(acknowledged.OrderID, spi.SuspendRejects.Single().OrderID);
            Thread.Sleep(600);
            Assert.Empty(spi.Trades);

            // Only after the resume may the order go on to fill.
            connection.ResumeAlgoOrder(new TRXAlgoOrderResumeRequest { TradeUnit = 5001, OrderID = acknowledged.OrderID });

            WaitOrder(91, TRXOrderStatus.FILLED);
        }

        [Fact]
        public void MarginBuyIsLentAndRepaidWithCash()
        {
            StartServer(0);
            // MarginBuy on credit unit 5002 buys with borrowed money, so available cash is
            // expected to stay at 1,000,000 after the fill.
            Order(5002, 101, TRXSide.MarginBuy, 100);
            WaitOrder(101, TRXOrderStatus.FILLED);
            Assert.Equal(1000000, Cash(5002, 1));

            // Asks to repay 5000 while the debt is 100 × 10.5 = 1050. The report must show only
            // 1050 repaid, and the cash then drops by that 1050.
            connection.SendCreditCashRepayRequest(new TRXCreditCashRepayRequest { TradeUnit = 5002, RequestID = 102, Amount = 5000 });

            Assert.True(SpinWait.SpinUntil(() => spi.CashRepays.Any(), Wait));
            var repay = spi.CashRepays.Single();
            Assert.True(repay.IsSuccess);
            Assert.Equal(102, repay.RequestID);
            Assert.Equal(1050, repay.TradeAmount);
            Assert.Equal(1000000 - 1050, Cash(5002, 2));
        }

        [Fact]
        public void ShortSaleIsRepaidWithSharesHeld()
        {
            StartServer(0);
            // Buys 300 shares, then sells 100 short on the same credit unit, so 100 shares are
            // owed while 300 are held.
            Order(5002, 111, TRXSide.BUY, 300);
            Order(5002, 112, TRXSide.ShortSell, 100);
            WaitOrder(112, TRXOrderStatus.FILLED);

            // Asks to repay 500 shares while only 100 are owed. The report must show 100 repaid,
            // and the holding falls from 300 to 300 − 100 = 200.
            connection.SendCreditSecurityRepayRequest(new TRXCreditSecurityRepayRequest { TradeUnit = 5002, RequestID = 113, Symbol = "600000", Market = TRXMarket.SH_A, Quantity = 500 });

            Assert.True(SpinWait.SpinUntil(() => spi.SecurityRepays.Any(), Wait));
            var repay = spi.SecurityRepays.Single();
            Assert.Equal(TRXSecurityRepayStatus.FILLED, repay.Status);
            Assert.Equal(100, repay.OrderQty);
            Assert.Equal(200, Positions(5002, 1)["600000"]);

            // With nothing left owed, a further repay must be rejected.
            connection.SendCreditSecurityRepayRequest(new TRXCreditSecurityRepayRequest { TradeUnit = 5002, RequestID = 114, Symbol = "600000", Market = TRXMarket.SH_A, Quantity = 100 });
            Assert.True(SpinWait.SpinUntil(() => spi.SecurityRepays.Count == 2, Wait));
            Assert.Equal(TRXSecurityRepayStatus.REJECTED, spi.SecurityRepays.Last().Status);
        }

        [Fact]
        public void CollateralTransferMovesSharesToTheCreditUnit()
        {
            StartServer(0);
            Order(5001, 121, TRXSide.BUY, 300);
            WaitOrder(121, TRXOrderStatus.FILLED);

            // Moves 100 of the 300 shares held in 5001 into credit unit 5002, at cost price 10.5.
            connection.PlaceColleteralOrder(new TRXCollateralInOrOutOrder
            {
                ClientOrderID = 122,
                NormalTradeUnit = 5001,
                CreditTradeUnit = 5002,
                Symbol = "600000",
                Market = TRXMarket.SH_A,
                Quantity = 100,
                CostPrice = 10.5,
                Action = TRXCollateralActionType.FromNormalAccountToCredit
            });

            // The wait is for a FILLED collateral report, not merely the first one to arrive.
            Assert.True(SpinWait.SpinUntil(() => spi.Collaterals.Any(c => c.OrderStatus == TRXOrderStatus.FILLED), Wait));
            var report = spi.Collaterals.Last();
            Assert.Equal(5001, report.NormalTradeUnit);
            Assert.Equal(TRXCollateralActionType.FromNormalAccountToCredit, report.Action);
            // 300 − 100 = 200 shares stay in 5001 and 100 arrive in 5002. Cash in 5002 stays at
            // 1,000,000 because shares moved, not money.
            Assert.Equal(200, Positions(5001, 1)["600000"]);
            Assert.Equal(100, Positions(5002, 2)["600000"]);
            // 担保品划出 lists the credit unit's positions that have a quantity to transfer out.
            Assert.Equal(100, spi.PositionLists.First(l => l.RequestID == 2).Positions.Single(p => p.Symbol == "600000").AvailableTransferOutQty);
            Assert.Equal(1000000, Cash(5002, 3));
        }

        /// <summary>
        /// A fill tells the trade unit which position changed, so the screens query it again.
        /// </summary>
        [Fact]
        public void FillTellsWhichPositionChanged()
        {
            StartServer(0);
            Order(5001, 125, TRXSide.BUY, 100);

            // The test passes once an AccountChangingMsg naming trade unit 5001 and symbol 600000
            // arrives.
            WaitReply<Proto.AccountChangingMsg>(m => m.Account == 5001 && m.Symbol == "600000");
        }

        /// <summary>
        /// 发布指令, 分派指令: the fill of an order placed for an instruction reaches the other
        /// logged-in users of its trade unit (instruction manager 1003 also holds 5001).
        /// </summary>
        [Fact]
        public void InstructionOrdersFillReachesTheOtherUsersOfItsTradeUnit()
        {
            // Written before StartServer, so the server has user 1003, who also holds 5001, when
            // the manager logs in.
            File.AppendAllLines(userFile, new[] { "1003,123456,InstructionManager,5001,1000000" });
            // Reuses the base's login request for the started server and switches only the client
            // to 1003. The login runs on a second connection with its own Spi.
            var login = LoginRequest(StartServer(0));
            login.ClientId = 1003;
            var manager = new ManagingConnection();
            var managerSpi = new ManagingConnectionTests.Spi();
            manager.Register(managerSpi);
            manager.Login(login);

            // Placed by user 1001 over the first connection and tagged with instruction 7.
            connection.PlaceExtraOrder(new TRXSingleOrderEx { TradeUnit = 5001, ClientOrderID = 126, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 10.5, Quantity = 100, InstructionId = 7 });

            // The fill is looked for on the manager's Spi, not on the placing user's. It must be
            // the extended report, carrying instruction 7.
            var fill = (TRXOrderReportEx)Reply(managerSpi.Orders, o => o.ClientOrderID == 126 && o.OrderStatus == TRXOrderStatus.FILLED);
            Assert.Equal(7, fill.InstructionID);
            // Ends the manager session opened in this test.
            manager.Logout();
        }

        [Fact]
        public void EtfCreationAddsUnitsAndRedemptionTakesThem()
        {
            StartServer(0);

            // Creation of 1,000,000 units adds them all as a position. Redemption of 400,000 then
            // leaves 1,000,000 − 400,000 = 600,000.
            Order(5001, 131, TRXSide.Creation, 1000000);
            WaitOrder(131, TRXOrderStatus.FILLED);
            Assert.Equal(1000000, Positions(5001, 1)["600000"]);
            Order(5001, 132, TRXSide.Redemption, 400000);
            WaitOrder(132, TRXOrderStatus.FILLED);

            Assert.Equal(600000, Positions(5001, 2)["600000"]);
        }

        [Fact]
        public void ExtraTradingTypeComesBackOnTheReportAndTheOrderQuery()
        {
            StartServer(0);

            // PlaceOrder is given the extended order, so the block-trade fields must survive into
            // both the report and the order query.
            connection.PlaceOrder(new TRXSingleOrderEx
            {
                TradeUnit = 5001,
                ClientOrderID = 171,
                Symbol = "600000",
                Market = TRXMarket.SH_A,
                Side = TRXSide.BUY,
                PriceType = TRXPriceType.LIMIT,
                Price = 10.5,
                Quantity = 100,
                ExtraTradingType = TRXExtraTradingRequestType.BlockTrade,
                BlockTradeType = TRXBlockTradeType.IntentOrders
            });
            // The cast throws if a plain report came back, so it also checks the kind of report.
            var report = (TRXOrderReportEx)WaitOrder(171, TRXOrderStatus.FILLED);
            Assert.Equal(TRXExtraTradingRequestType.BlockTrade, report.ExtraTradingType);
            Assert.Equal(TRXBlockTradeType.IntentOrders, report.BlockTradeType);

            // The order query must return the same extended fields. The order is found by
            // RequestID 172 and ClientOrderID 171.
            connection.QueryOrder(new TRXOrderQueryRequest { TradeUnit = 5001, RequestID = 172 });
            Assert.True(SpinWait.SpinUntil(() => spi.OrderLists.Any(l => l.RequestID == 172), Wait));
            var listed = (TRXOrderReportEx)spi.OrderLists.First(l => l.RequestID == 172).Orders.Single(o => o.ClientOrderID == 171);
            Assert.Equal(TRXExtraTradingRequestType.BlockTrade, listed.ExtraTradingType);
            Assert.Equal(TRXBlockTradeType.IntentOrders, listed.BlockTradeType);
        }

        [Fact]
        public void OptionCombinationIsOpenedWithItsId()
        {
            StartServer(0);

            // An empty StrategyCombId opens a new combination of 2 lots. The report must give the
            // order's ID, as a string, as the combination ID.
            connection.PlaceOptionStrategyCombinationSplitOrder(new TRXOptionStrategyCombinationSplitOrder
            {
                TradeUnit = 5001,
                ClientOrderID = 171,
                Side = TRXSide.BUY,
                Quantity = 2,
                Market = TRXMarket.SH_OPTION,
                StrategyType = TRXOptionStrategyType.BullCallSpread,
                StrategyCombId = "",
                Leg1Symbol = "10004001",
                Leg1PositionType = TRXOptionPositionType.LongPosition,
                Leg2Symbol = "10004002",
                Leg2PositionType = TRXOptionPositionType.ShortPosition
            });

            var report = WaitReply<Proto.OptionStrategyCombinationSplitReport>(r => r.ClOrdId == 171);
            Assert.Equal(Proto.OrdStatus.Filled, report.Status);
            Assert.Equal(report.OrderId.ToString(), report.StrategyCombId);
            Assert.Equal("10004002", report.Leg2Symbol);

            // The combination is held, and a split naming it (拆分) takes its quantity back.
            connection.QueryOptionCombinationPositionRequest(172, 5001);
            // The combination position answer for RequestID 172 must show the 2 lots available
            // under that combination ID.
            Assert.Equal(2, WaitReply<Proto.OptionCombinationPositionList>(l => l.RequestId == 172).Messages.Single(c => c.CombStrategyId == report.StrategyCombId).AvailableQty);
            // A SELL naming the combination's ID splits it and takes back its 2 lots.
            connection.PlaceOptionStrategyCombinationSplitOrder(new TRXOptionStrategyCombinationSplitOrder
            {
                TradeUnit = 5001,
                ClientOrderID = 173,
                Side = TRXSide.SELL,
                Quantity = 2,
                Market = TRXMarket.SH_OPTION,
                StrategyType = TRXOptionStrategyType.BullCallSpread,
                StrategyCombId = report.StrategyCombId,
                Leg1Symbol = "10004001",
                Leg1PositionType = TRXOptionPositionType.LongPosition,
                Leg2Symbol = "10004002",
                Leg2PositionType = TRXOptionPositionType.ShortPosition
            });
            Assert.Equal(Proto.OrdStatus.Filled, WaitReply<Proto.OptionStrategyCombinationSplitReport>(r => r.ClOrdId == 173).Status);
            // The push after the split holds none of it.
            WaitReply<Proto.OptionCombinationPosition>(c => c.CombStrategyId == report.StrategyCombId && c.AvailableQty == 0);
        }

        [Fact]
        public void StrategyOrderIsHeldThenCanceled()
        {
            StartServer(0);

            // A hidden order for the next day must be held and answered only by a
            // StrategyOrderReport with status New.
            connection.PlaceStrategyOrder(new List<TRXStrategyOrder>
            {
                new TRXStrategyOrder { TradeUnit = 5001, ClientOrderID = 141, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 10, Quantity = 100, StrategyOrderType = TRXStrategyOrderType.HiddenOrderBeforeMarketOpen, ExecutionDate = DateTime.Today.AddDays(1) }
            });
            var held = WaitReply<Proto.StrategyOrderReport>(r => r.ClOrdId == 141);
            Assert.Equal(Proto.OrdStatus.New, held.OrderStatus);

            // Canceled by the server's OrderId, taken from the held report.
            connection.CancelStartegyOrder(new TRXStrategyOrderActionRequest { TradeUnit = 5001, OrderID = held.OrderId });

            WaitReply<Proto.StrategyOrderReport>(r => r.ClOrdId == 141 && r.OrderStatus == Proto.OrdStatus.Canceled);
            // The held order must never show up as an order event on the Spi.
            Assert.Empty(spi.Orders);
        }

        [Fact]
        public void T0StrategyIsInsertedSuspendedAndResumed()
        {
            StartServer(0);
            // Inserts a T0 strategy whose single leg buys and sells 1000 shares of 600000. The
            // report for RequestID 151 gives the strategy ID used by every later action.
            connection.PlaceStrategyIntruction(new TRXStrategyInstruction
            {
                RequestID = 151,
                TradeUnit = 5001,
                StrategyName = "T0 600000",
                StrategyType = Proto.StrategyType.T0Strategy,
                StrategySupplier = Proto.StrategySupplier.SelfStrategy,
                StrategyOperationType = Proto.StrategyOperationType.StrategyInsertOperation,
                CapitalAmount = 100000,
                Legs = new List<TRXStrategyInstructionLeg>
                {
                    new TRXStrategyInstructionLeg { TradeUnit = 5001, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, OtherSide = TRXSide.SELL, Qty = 1000, PriceRange = "" }
                }
            });
            var inserted = WaitReply<Proto.StrategyInstructionReport>(r => r.RequestId == 151);
            Assert.True(inserted.IsSuccess);
            Assert.Equal(Proto.StrategyStatusType.StrategyStatusNormal, inserted.Instruction.Status);
            long strategyId = inserted.StrategyId;

            connection.SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest { TradeUnit = 5001, StrategyId = strategyId, ActionType = TRXStrategyActionType.StrategySuspendAction });
            // A suspend or resume is confirmed by a pushed StrategyInstruction in the new status,
            // and WaitReply returns the latest match.
            WaitReply<Proto.StrategyInstruction>(s => s.StrategyId == strategyId && s.Status == Proto.StrategyStatusType.StrategyStatusSuspended);
            connection.SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest { TradeUnit = 5001, StrategyId = strategyId, ActionType = TRXStrategyActionType.StrategyResumeAction });
            var resumed = WaitReply<Proto.StrategyInstruction>(s => s.StrategyId == strategyId && s.Status == Proto.StrategyStatusType.StrategyStatusNormal);
            // After the resume the single leg must be back to normal as well.
            Assert.Equal(Proto.StrategyStatusType.StrategyStatusNormal, resumed.Legs.Single().Status);
            // Resuming a strategy that is already running must be rejected. The wait accepts any
            // action reject, which must then name this strategy.
            connection.SendStrategyInstructionAction(new TRXStrategyInstructionActionRequest { TradeUnit = 5001, StrategyId = strategyId, ActionType = TRXStrategyActionType.StrategyResumeAction });
            Assert.Equal(strategyId, WaitReply<Proto.StrategyActionReject>(r => true).StrategyId);
        }

        [Fact]
        public void StrategyTemplateIsInsertedThenDeleted()
        {
            StartServer(0);
            // Inserts template T0. Its report for RequestID 161 returns the TemplateId that the
            // delete below names.
            connection.SendStrategyTemplateRequest(new TRXStrategyTemplateRequest
            {
                RequestID = 161,
                TradeUnit = 5001,
                OperationType = TRXStrategyOperationType.StrategyInsertOperation,
                Template = new TRXStrategyTemplate { TradeUnit = 5001, TemplateName = "T0", StrategySupplier = Proto.StrategySupplier.SelfStrategy, CapitalAmount = 100000 }
            });
            var inserted = WaitReply<Proto.StrategyTemplateReport>(r => r.RequestId == 161);
            Assert.True(inserted.IsSuccess);
            Assert.Equal("T0", inserted.Template.TemplateName);

            // The delete still sends a template object, holding only the trade unit.
            connection.SendStrategyTemplateRequest(new TRXStrategyTemplateRequest
            {
                RequestID = 162,
                TradeUnit = 5001,
                TemplateID = inserted.TemplateId,
                OperationType = TRXStrategyOperationType.StrategyDeleteAction,
                Template = new TRXStrategyTemplate { TradeUnit = 5001 }
            });

            Assert.True(WaitReply<Proto.StrategyTemplateReport>(r => r.RequestId == 162).IsSuccess);
        }
    }
}

/*
 * Tests instruction and basket jobs against a server started fresh for each test, logged in as
 * user 1001 with trade unit 5001. Every message the connection raises goes on one queue, and
 * WaitPush spins until a message of a given type matches a condition. Place sends a limit buy
 * instruction and returns the id the server gives it, and Act sends an action for that id. The
 * tests chain these steps and wait after each one for the push with the new status. An action
 * relies on the id of an earlier push, so the steps have to run in this order.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace GALRETRA.Tests.Net
{
    using com.cytatix.jalratra.common.netcomm.proto;
    using com.galretra.api;
    using com.galretra.api.impl;
    using GALRETRA.Tests.Managing;

    /// <summary>
    /// The instruction screens' jobs against the trading server stand-in, as HttpChannel sends
    /// them. The pushes are read where ManagingConnection raises them: UIClient's handler of
    /// pushed messages names types that derive from the CSS BaseViewModel (see NetFixture), so
    /// Mono cannot compile it.
    /// </summary>
    public class InstructionTests : TradingServerSession
    {
        /// <summary>
        /// Holds every pushed message of any type; WaitPush sorts them by type when it reads them.
        /// </summary>
        private readonly ConcurrentQueue<object> pushes = new ConcurrentQueue<object>();

        public InstructionTests() : base(new ManagingConnectionTests.Spi(), 5001)
        {
            // The handler is added before StartServer logs in, so pushes sent during login are
            // queued too.
            connection.OnProtoMessageArrived += (sender, message) => pushes.Enqueue(message);
            StartServer(0);
        }

        private T WaitPush<T>(Func<T, bool> push)
        {
            Assert.True(SpinWait.SpinUntil(() => pushes.OfType<T>().Any(push), Wait));
            // Takes the first match, not the latest, so an older push with the same status is the
            // one returned.
            return pushes.OfType<T>().First(push);
        }

        /// <summary>
        /// NormalInstruct's instruction, numbered as HttpChannel.PlaceInstructioneOrder numbers it.
        /// </summary>
        private long Place(long clientInstructionId)
        {
            // The client instruction id is the only field the creation push can be matched on
            // before the server id is known.
            connection.PlaceInstructioneOrder(new TRXInstructionOrder
            {
                ClientInstructionID = clientInstructionId,
                TradeUnit = 5001,
                DispatcherId = 1001,
                Symbol = "600000",
                Market = TRXMarket.SH_A,
                Side = TRXSide.BUY,
                OrdType = TRXPriceType.LIMIT,
                PriceType = TRXInstructionPriceType.InstructionLimitPrice,
                QtyType = TRXInstructionQtyType.InstructionQty,
                InstructionPrice = 10.5,
                InstructionQty = 100
            });
            // Waits for the creation push and returns the server's InstructionId, which every
            // action and query below uses.
            return WaitPush<InstructionOrder>(i => i.ClientInstructionId == clientInstructionId && i.InstructionStatus == InstructionStatus.InstructionCreation).InstructionId;
        }

        private void Act(TRXInstructionActionType action, long instructionId)
        {
            // The action names trader 1001; after a dispatch this shows up as the instruction's
            // TraderId.
            connection.SendInstrustOrderAction(new TRXInstructionActionRequest { ActionType = action, InstructionId = instructionId, TradeUnit = 5001, TraderId = 1001 });
        }

        /// <summary>
        /// Dispatched to a trader (UcDispachInstruct), traded by an order placed for it
        /// (NormalTradeInstruct), and filled when the trader's orders complete it (InstructOrderModel).
        /// </summary>
        [Fact]
        public void InstructionIsDispatchedTradedAndFilled()
        {
            long id = Place(11);

            Act(TRXInstructionActionType.InstructionDispatchAction, id);
            Assert.Equal(1001, WaitPush<InstructionOrder>(i => i.InstructionId == id && i.InstructionStatus == InstructionStatus.InstructionDispatch).TraderId);

            // InstructionId ties the order to the dispatched instruction; its placement is what
            // moves the instruction into the trade status.
            connection.PlaceExtraOrder(new TRXSingleOrderEx { ClientOrderID = 12, TradeUnit = 5001, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, PriceType = TRXPriceType.LIMIT, Price = 10.5, Quantity = 100, InstructionId = id });
            WaitPush<InstructionOrder>(i => i.InstructionId == id && i.InstructionStatus == InstructionStatus.InstructionTrade);

            // The fill action must move the instruction to Filled; the test only waits for that
            // push.
            Act(TRXInstructionActionType.InstructionFillAction, id);
            WaitPush<InstructionOrder>(i => i.InstructionId == id && i.InstructionStatus == InstructionStatus.InstructionFilled);
        }

        /// <summary>
        /// Canceled on the release screen (UcReleaseInstructVM), found by DataCoach's query, and no
        /// longer dispatched.
        /// </summary>
        [Fact]
        public void CanceledInstructionIsQueriedAndCannotBeDispatched()
        {
            long id = Place(21);
            Act(TRXInstructionActionType.InstructionCancelAction, id);
            WaitPush<InstructionOrder>(i => i.InstructionId == id && i.InstructionStatus == InstructionStatus.InstructionCanceled);

            // RequestID 22 comes back as the list's RequestId, so WaitPush can pick out this
            // query's answer.
            connection.QueryInstructionOrder(new TRXInstructionQueryRequest { RequestID = 22, QueryType = InstructioQueryType.InstructionQuery });
            var list = WaitPush<ClientInstructionReportList>(l => l.RequestId == 22);
            Assert.Equal(InstructionStatus.InstructionCanceled, list.Orders.Single(i => i.InstructionId == id).InstructionStatus);

            // Dispatching a canceled instruction must give an InstructionActionReject that names
            // the dispatch action.
            Act(TRXInstructionActionType.InstructionDispatchAction, id);
            Assert.Equal(InstructionActionType.InstructionDispatchAction, WaitPush<InstructionActionReject>(r => r.InstructionId == id).ActionType);
        }

        /// <summary>
        /// BasketTemplateVM's basket goes out in one message; UcDispachInstruct's basket action
        /// reaches every leg.
        /// </summary>
        [Fact]
        public void BasketInstructionIsDispatchedWithItsLegs()
        {
            // This leg sets Text to an empty string; the test below sends a leg with no Text at
            // all.
            var leg = new TRXInstructionOrder { ClientInstructionID = 32, ClientBasketID = 31, TradeUnit = 5001, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, OrdType = TRXPriceType.LIMIT, InstructionQty = 100, Text = "" };
            connection.PlaceInstructionBasketOrder(new TRXInstructionBasket { ClientBasketID = 31, TradeUnit = 5001, DispatcherId = 1001, BasketName = "basket", Legs = new List<TRXInstructionOrder> { leg } });
            var basket = WaitPush<InstructionBasket>(b => b.ClientBasketId == 31);
            Assert.Equal(InstructionStatus.InstructionCreation, basket.Legs.Single().InstructionStatus);

            // The basket action uses the BasketId the server gave in the creation push, not the
            // client's 31.
            connection.SendInstrustBasketAction(new TRXInstructionActionRequest { ActionType = TRXInstructionActionType.InstructionDispatchAction, BasketId = basket.BasketId, TradeUnit = 5001, TraderId = 1001 });
            var dispatched = WaitPush<InstructionBasket>(b => b.BasketId == basket.BasketId && b.InstructionStatus == InstructionStatus.InstructionDispatch);
            // The dispatch must reach the leg too, with its status and its trader set.
            Assert.Equal(InstructionStatus.InstructionDispatch, dispatched.Legs.Single().InstructionStatus);
            Assert.Equal(1001, dispatched.Legs.Single().TraderId);
        }

        /// <summary>
        /// A leg without a Text is sent like PlaceInstructioneOrder sends one.
        /// </summary>
        [Fact]
        public void BasketLegWithoutTextIsSent()
        {
            var leg = new TRXInstructionOrder { ClientInstructionID = 42, ClientBasketID = 41, TradeUnit = 5001, Symbol = "600000", Market = TRXMarket.SH_A, Side = TRXSide.BUY, OrdType = TRXPriceType.LIMIT, InstructionQty = 100 };
            connection.PlaceInstructionBasketOrder(new TRXInstructionBasket { ClientBasketID = 41, TradeUnit = 5001, DispatcherId = 1001, BasketName = "basket", Legs = new List<TRXInstructionOrder> { leg } });
            // The basket must come back holding its one leg even though Text was never set.
            Assert.Single(WaitPush<InstructionBasket>(b => b.ClientBasketId == 41).Legs);
        }
    }
}

/*
 * Backs a dialog that sets up a futures roll, a strategy of two legs that closes a position in a
 * near contract and opens one in a later contract. Choosing a product clears both legs. Choosing
 * the near contract reads the account's positions in it, offers their sides and picks one. That
 * side then sets both legs' sides and price types and fills the quantity from the position. One
 * market data helper per leg feeds OnMarketChanged, which keeps the live spread in CDiff.
 * SetFutureMoveItem loads an existing strategy; OnOrder validates it, sends the instruction and
 * closes the parent window, and Dispose undoes the constructor's wiring.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.dalbevan.galretra.mdapi;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.Units;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using JalraTra.UI.Controls;
using Prism.Commands;
using System;
using System.Collections.Generic;

using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class FutureMoveEditViewModel : BaseViewModel
    {
        /// <summary>
        /// Sent as StrategyName on each instruction OnOrder builds.
        /// </summary>
        private const string strategName = "展期策略";
        /// <summary>
        /// Current spread between the legs, written by OnMarketChanged; it is 0 while either helper
        /// has no market data.
        /// </summary>
        private double cDiff;
        private bool dialogResult;
        private FutureConditionItem forward;

        /// <summary>
        /// Each leg has its own helper: the leg's future sets its MdSymbol, and its MarketAction
        /// points at OnMarketChanged, so data arriving for either leg recomputes the spread.
        /// </summary>
        private MarketDataHelper forwardDataHelper = new MarketDataHelper();

        private TRXHedgeFlag hedgeFlag = TRXHedgeFlag.Speculation;

        /// <summary>
        /// Choices for HedgeFlag; SetLeg writes the chosen flag onto both legs.
        /// </summary>
        private List<TRXHedgeFlag> hedgeFlags = new List<TRXHedgeFlag> { TRXHedgeFlag.Speculation, TRXHedgeFlag.Arbitrage, TRXHedgeFlag.Hedge, TRXHedgeFlag.MarketMaker };
        /// <summary>
        /// Sent as StrategyExecution.Frequency; OnOrderChecked rejects values below 3, so the
        /// default is the smallest value it accepts.
        /// </summary>
        private long interval = 3;
        private long lotsize = 1;
        /// <summary>
        /// Sent as MaxSupplementNum; OnOrderChecked rejects negative values.
        /// </summary>
        private int maxSupplementNum = 10;
        private FutureConditionItem nearBy;
        private MarketDataHelper nearbyDataHelper = new MarketDataHelper();
        private bool noCancelToLimit = true;
        private bool noExecutionToLimit = true;
        private WindowBase parent;
        private TRXPosition position;
        /// <summary>
        /// Sides on which the account holds the near contract, rebuilt by SetInfoByPosition.
        /// </summary>
        private List<TRXSide> positionSides;
        private ProductListItem product;
        private long quantity;
        private string remark;
        /// <summary>
        /// Null means no side is chosen; GetNearbyPosition then returns null and the quantity drops
        /// to 0.
        /// </summary>
        private TRXSide? selectedPositionSide;
        /// <summary>
        /// 0 runs the closing near leg first and 1 runs the opening forward leg first; OnOrder
        /// turns this into each leg's ExecutionSeq.
        /// </summary>
        private int selectedSeq = 0;
        private long strategyId;

        /// <summary>
        /// Insert or update decides whether OnOrder sends the existing IDs, whether SetLeg sets
        /// LeavesQty and whether OnOrderChecked checks available quantity.
        /// </summary>
        private StrategyOperationType strategyOperationType;
        private double strategyValue;

        /// <summary>
        /// The starting legs suit rolling a short: buy back the near contract at bid 1 and sell the
        /// forward one at ask 1. OnSelectedOptIndexChanged overwrites both once a side is chosen.
        /// </summary>
        public FutureMoveEditViewModel(WindowBase win)
        {
            this.Parent = win;
            OrderCommand = new DelegateCommand<object>(OnOrder);
            NearBy = new FutureConditionItem()
            {
                Side = TRXSide.BUY,
                OpenClose = TRXOpenClose.CLOSE,
                ExecutionPriceType = TRXExecutionPriceType.BidPrice1,
                ExecutionPriceType1 = TRXExecutionPriceType.BidPrice1,
                IsNearBy = true
            };

            Forward = new FutureConditionItem()
            {
                Side = TRXSide.SELL,
                OpenClose = TRXOpenClose.OPEN,
                ExecutionPriceType = TRXExecutionPriceType.AskPrice1,
                ExecutionPriceType1 = TRXExecutionPriceType.AskPrice1,
                IsNearBy = false
            };
            // The handlers are removed again in Dispose; a change on the near leg also refreshes
            // the offered sides and the position.
            NearBy.OnFutureChanged += NearBy_OnFutureChanged;
            Forward.OnFutureChanged += Forward_OnFutureChanged;
            forwardDataHelper.MarketAction = OnMarketChanged;
            nearbyDataHelper.MarketAction = OnMarketChanged;
            // SetDefault also resets the shared StrategyValue, Interval and Lotsize, so the second
            // call just writes the same values again.
            SetDefault(NearBy);
            SetDefault(Forward);
            // These callbacks supply the paged, filtered contract lists that each leg's picker
            // shows.
            SetNearbyDoStockCallBackAction();
            SetForwardDoStockCallBackAction();
        }

        public double CDiff
        {
            get
            {
                return cDiff;
            }
            set
            {
                Set(() => CDiff, ref cDiff, value);
            }
        }

        public bool DialogResult
        {
            get
            {
                return dialogResult;
            }
            set
            {
                Set(() => DialogResult, ref dialogResult, value);
            }
        }

        public FutureConditionItem Forward
        {
            get
            {
                return forward;
            }

            set
            {
                Set(() => Forward, ref forward, value);
            }
        }

        public TRXHedgeFlag HedgeFlag
        {
            get
            {
                return hedgeFlag;
            }
            set
            {
                Set(() => HedgeFlag, ref hedgeFlag, value);
            }
        }
        public List<TRXHedgeFlag> HedgeFlags
        {
            get
            {
                return hedgeFlags;
            }
            set
            {
                Set(() => HedgeFlags, ref hedgeFlags, value);
            }
        }

        public long Interval
        {
            get
            {
                return interval;
            }
            set
            {
                Set(() => Interval, ref interval, value);
            }
        }

        public long Lotsize
        {
            get
            {
                return lotsize;
            }
            set
            {
                Set(() => Lotsize, ref lotsize, value);
            }
        }

        public int MaxSupplementNum
        {
            get
            {
                return maxSupplementNum;
            }
            set
            {
                Set(() => MaxSupplementNum, ref maxSupplementNum, value);
            }
        }
        public FutureConditionItem NearBy
        {
            get
            {
                return nearBy;
            }

            set
            {
                Set(() => NearBy, ref nearBy, value);
            }
        }

        public bool NoCancelToLimit
        {
            get
            {
                return noCancelToLimit;
            }

            set
            {
                Set(() => NoCancelToLimit, ref noCancelToLimit, value);
            }
        }

        public bool NoExecutionToLimit
        {
            get
            {
                return noExecutionToLimit;
            }

            set
            {
                Set(() => NoExecutionToLimit, ref noExecutionToLimit, value);
            }
        }
        public ICommand OrderCommand { get; private set; }

        public WindowBase Parent
        {
            get
            {
                return parent;
            }
            set
            {
                Set(() => Parent, ref parent, value);
            }
        }

        public TRXPosition Position { get => position; set => Set(() => Position, ref position, value); }

        public List<TRXSide> PositionSides
        {
            get => positionSides;
            set => Set(() => PositionSides, ref positionSides, value);
        }

        public ProductListItem Product
        {
            get
            {
                return product;
            }
            set
            {
                // Only a different instance runs the reset below, so setting the same product
                // again keeps the legs.
                if (product != value)
                {
                    Set(() => Product, ref product, value);
                    // A new product makes both legs and the side stale. This clears them first, so
                    // SetInfoByPosition finds no near future and empties the side list, and
                    // OnSelectedOptIndexChanged finds no position and zeroes Quantity.
                    ClearBaseInfo();
                    SetInfoByPosition();
                    OnSelectedOptIndexChanged();
                }
            }
        }
        public long Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                Set(() => Quantity, ref quantity, value);
            }
        }

        public string Remark
        {
            get
            {
                return remark;
            }

            set
            {
                Set(() => Remark, ref remark, value);
            }
        }

        public TRXSide? SelectedPositionSide
        {
            get => selectedPositionSide;
            set
            {
                // Only a real change reapplies the side's leg settings. Re-selecting the same side
                // keeps any price types the user has edited.
                if (selectedPositionSide != value)
                {
                    Set(() => SelectedPositionSide, ref selectedPositionSide, value);
                    OnSelectedOptIndexChanged();
                }
            }
        }

        public int SelectedSeq
        {
            get
            {
                return selectedSeq;
            }
            set
            {
                Set(() => SelectedSeq, ref selectedSeq, value);
            }
        }

        public long StrategyID
        {
            get
            {
                return strategyId;
            }

            set
            {
                Set(() => StrategyID, ref strategyId, value);
            }
        }

        public StrategyOperationType StrategyOperationType
        {
            get
            {
                return strategyOperationType;
            }

            set
            {
                Set(() => StrategyOperationType, ref strategyOperationType, value);
            }
        }

        public double StrategyValue
        {
            get
            {
                return strategyValue;
            }
            set
            {
                Set(() => StrategyValue, ref strategyValue, value);
            }
        }
        /// <summary>
        /// Returns false silently when the item or its content is null. A leg count other than 2
        /// shows a toast and also returns false.
        /// </summary>
        public bool Check(FutureMoveItem item)
        {
            string msg = string.Empty;
            if (item == null || item.Content == null)
            {
                return false;
            }
            //只处理2个合约的情况
            if (item.Content.Legs.Count != 2)
            {
                msg = "合约数量错误";
            }

            if (string.IsNullOrWhiteSpace(msg))
            {
                return true;
            }
            else
            {
                Toast.Show(msg);
                return false;
            }
        }

        /// <summary>
        /// The argument is not used; the spread is always read from the two helpers' latest data,
        /// so callers may pass null to force a refresh.
        /// </summary>
        public void OnMarketChanged(MarketData marketData)
        {
            if (forwardDataHelper == null || nearbyDataHelper == null
                || forwardDataHelper.MarketData == null || nearbyDataHelper.MarketData == null)
            {
                CDiff = 0;
                return;
            }
            // The spread follows the formula shown in Remark: far bid minus near ask for a long
            // position, far ask minus near bid otherwise. With near bid 3500 and far ask 3520, a
            // short roll's CDiff is 20.
            CDiff = SelectedPositionSide == TRXSide.BUY
                ? forwardDataHelper.MarketData.BidPrice1 - nearbyDataHelper.MarketData.AskPrice1
                : forwardDataHelper.MarketData.AskPrice1 - nearbyDataHelper.MarketData.BidPrice1;
        }

        public void SetDefault(FutureConditionItem item)
        {
            item.Offset = 0;
            item.WithdrawOffset = 0;
            item.WithdrawTime = 3;
            StrategyValue = 0;
            Interval = 3;
            Lotsize = 1;
        }

        /// <summary>
        /// Loads a stored strategy for editing. The Product setter clears the legs, so the product
        /// must be set before the legs are filled, or Set would be undone.
        /// </summary>
        public void SetFutureMoveItem(FutureMoveItem item)
        {
            if (!Check(item))
            {
                return;
            }
            StrategyID = item.Content.StrategyId;
            Product = TradeProxy.Instance.GetProductListItemByAccountID(item.Content.Account);
            StrategyValue = item.Content.StrategyExecution.CompareValue;
            Interval = item.Content.StrategyExecution.Frequency;
            // The hedge flag is read from the first leg only; SetLeg later writes one flag onto
            // both legs.
            HedgeFlag = com.galretra.api.impl.Utils.Convert(item.Content.Legs[0].HedgeFlag);
            Lotsize = item.Content.StrategyExecution.LotSize;
            MaxSupplementNum = item.Content.StrategyExecution.MaxSupplementNum;
            NoCancelToLimit = item.Content.StrategyExecution.NoCancelToLimit;
            NoExecutionToLimit = item.Content.StrategyExecution.NoExecutionToLimit;
            StrategyInstructionLeg legNear = null;
            StrategyInstructionLeg legFoward = null;
            // Legs are told apart by OpenClose, not by position in the list: the opening leg is
            // the forward one and the other is the near one. For example, legs [Close, Open] give
            // near = Legs[0] and forward = Legs[1].
            if (item.Content.Legs[0].OpenClose == com.cytatix.jalratra.common.netcomm.proto.OpenClose.Open)
            {
                legFoward = item.Content.Legs[0];
                legNear = item.Content.Legs[1];
            }
            else
            {
                legFoward = item.Content.Legs[1];
                legNear = item.Content.Legs[0];
            }
            Set(NearBy, legNear);
            Set(Forward, legFoward);
            // A near leg that sells means a long is being closed, so the side is BUY; any other
            // near side gives SELL. Changing the side also finds the position and may fill
            // Quantity.
            SelectedPositionSide = NearBy.Side == TRXSide.SELL ? TRXSide.BUY : TRXSide.SELL;
            // A side that differs from the one chosen while the contract loaded resets both legs'
            // price types to that side's defaults, so the loaded ones are set again.
            NearBy.ExecutionPriceType = com.galretra.api.impl.Utils.Convert(legNear.ExecutionPriceType);
            NearBy.ExecutionPriceType1 = com.galretra.api.impl.Utils.Convert(legNear.SupplementPriceType);
            Forward.ExecutionPriceType = com.galretra.api.impl.Utils.Convert(legFoward.ExecutionPriceType);
            Forward.ExecutionPriceType1 = com.galretra.api.impl.Utils.Convert(legFoward.SupplementPriceType);
            // Equal sequence numbers count as forward first. Near 1 and forward 0 give 1; near 0
            // and forward 1 give 0.
            SelectedSeq = (legNear.ExecutionSeq >= legFoward.ExecutionSeq ? 1 : 0);
            // Set last, so it replaces the available quantity that the side change may have filled
            // in. SetLeg sends this one value as both legs' Qty.
            Quantity = (item.Content.Legs[0].Qty);
        }

        /// <summary>
        /// Without this the helpers keep calling OnMarketChanged and the legs keep references to
        /// this view model after the dialog closes.
        /// </summary>
        internal void Dispose()
        {
            forwardDataHelper.Clear();
            nearbyDataHelper.Clear();
            forwardDataHelper.MarketAction = null;
            nearbyDataHelper.MarketAction = null;
            NearBy.OnFutureChanged -= NearBy_OnFutureChanged;
            Forward.OnFutureChanged -= Forward_OnFutureChanged;
        }

        private void ClearBaseInfo()
        {
            NearBy.Future = null;
            Forward.Future = null;
            SelectedPositionSide = null;
            Position = null;
            Quantity = 0;
        }

        /// <summary>
        /// A cleared forward future empties the helper's symbol. The forward leg does not affect
        /// positions, so no side or quantity refresh follows.
        /// </summary>
        private void Forward_OnFutureChanged(EX_Future obj)
        {
            if (obj == null)
            {
                forwardDataHelper.MdSymbol = string.Empty;
            }
            else
            {
                forwardDataHelper.MdSymbol = obj.MdSymbol;
            }
        }

        /// <summary>
        /// Returns the first position of the product's account in the near contract, on the chosen
        /// side. It returns null when the product, near future or side is missing, or when no
        /// position list is available.
        /// </summary>
        private TRXPosition GetNearbyPosition()
        {
            if (Product == null
                || NearBy == null || NearBy.Future == null || SelectedPositionSide == null)
            {
                return null;
            }
            List<TRXPosition> list = DataCoach.Instance.GetDataList<TRXPosition>();
            if (list == null)
            {
                return null;
            }
            return list.FirstOrDefault(x =>
            {
                return x.TradeUnit == Product.Account.AccountID
                        && x.Symbol == NearBy.Future.Symbol && x.Market == NearBy.Future.Market
                        && x.Side == SelectedPositionSide;
            });
        }

        /// <summary>
        /// Same account and contract match as GetNearbyPosition but on both sides. Null means an
        /// input is missing; an empty list means there is no holding.
        /// </summary>
        private List<TRXPosition> GetNearbyPositions()
        {
            if (Product == null
                || NearBy == null || NearBy.Future == null)
            {
                return null;
            }
            List<TRXPosition> list = DataCoach.Instance.GetDataList<TRXPosition>();
            if (list == null)
            {
                return null;
            }
            return list.Where(x =>
            {
                return x.TradeUnit == Product.Account.AccountID
                        && x.Symbol == NearBy.Future.Symbol && x.Market == NearBy.Future.Market;
            }).ToList();
        }

        /// <summary>
        /// SetInfoByPosition may change the side, which already triggers a refresh. The explicit
        /// call below still runs when the side stays the same, so the position and quantity follow
        /// the new contract.
        /// </summary>
        private void NearBy_OnFutureChanged(EX_Future obj)
        {
            if (obj == null)
            {
                nearbyDataHelper.MdSymbol = string.Empty;
            }
            else
            {
                nearbyDataHelper.MdSymbol = obj.MdSymbol;
            }
            SetInfoByPosition();
            OnSelectedOptIndexChanged();
        }

        /// <summary>
        /// Order of steps: validate, ask for confirmation, build an instruction with one closing
        /// and one opening leg, and send it. Returning early at the first two steps leaves the
        /// dialog open and sends nothing.
        /// </summary>
        private void OnOrder(object o)
        {
            if (!OnOrderChecked())
            {
                return;
            }
            if (MessageBoxEx.Show("确定执行展期策略?", "提示", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) != MessageBoxResult.Yes)
            {
                return;
            }
            try
            {
                // Request and client strategy IDs get separate fresh keys. The strategy runs from
                // today's date with no practical end, and it compares greater-than against
                // StrategyValue.
                var tro= new TRXStrategyInstruction()
                {
                    RequestID = HttpChannel.CreateKey(),
                    ClientStrategyID = HttpChannel.CreateKey(),
                    TradeUnit = Product.Account.AccountID,
                    StrategyName = strategName,
                    StrategyType = StrategyType.FuturesExtension,
                    StartTime = DateTime.Now.Date,
                    EndTime = DateTime.MaxValue.Date,
                    StrategyOperationType = StrategyOperationType
                     ,
                    StrategyExecution = new StrategyExecution()
                    {
                        CompareSign = CompareSign.Gt
                           ,
                        CompareValue = StrategyValue
                           ,
                        Frequency = (int)Interval
                        ,
                        LotSize = lotsize,
                        MaxSupplementNum = MaxSupplementNum,
                        NoExecutionToLimit = NoExecutionToLimit,
                        NoCancelToLimit = NoCancelToLimit
                    }
                };
                // The forward leg always opens and the near leg always closes, whatever sides the
                // legs carry.
                var legOpen = SetLeg(Forward);
                legOpen.OpenClose = TRXOpenClose.OPEN;
                var legClose = SetLeg(NearBy);
                legClose.OpenClose = TRXOpenClose.CLOSE;
                // Only updates send the existing strategy ID on the instruction and on both legs.
                if (StrategyOperationType == StrategyOperationType.StrategyUpdateOperation)
                {
                    tro.StrategyID = StrategyID;
                    legOpen.StrategyID = StrategyID;
                    legClose.StrategyID = StrategyID;
                }
                // Example: SelectedSeq 0 gives close = 0 and open = 1, so the near position is
                // closed before the forward one is opened.
                if (SelectedSeq == 0)
                {
                    legClose.ExecutionSeq = 0;
                    legOpen.ExecutionSeq = 1;
                }
                else
                {
                    legClose.ExecutionSeq = 1;
                    legOpen.ExecutionSeq = 0;

                }
                // The list always holds the close leg and then the open leg; the order of
                // execution comes from ExecutionSeq, not from list order.
                tro.Legs = new List<TRXStrategyInstructionLeg>();
                tro.Legs.Add(legClose);
                tro.Legs.Add(legOpen);
                HttpChannel.T0StrategyOrder(tro);
            }
            catch (Exception ex)
            {
                AppLog.ShellLogger.Error(ex.Message);
                Toast.Show(ex.Message);
                return;
            }
          
            // The dialog reports success and closes only when the order was built and handed on.
            // If that threw, the error is toasted and the dialog stays open with its input.
            DialogResult = true;
            Parent.Close();
        }

        /// <summary>
        /// The else-if chain keeps only the first failing check. For inserts, the
        /// available-quantity check runs after it and replaces any message already set. For
        /// example, Quantity 5 against 3 available shows the availability message.
        /// </summary>
        private bool OnOrderChecked()
        {
            string message = string.Empty;
            if (NearBy.Future == null)
            {
                message = "请选择近期合约";
            }
            else if (Forward.Future == null)
            {
                message = "请选择远期合约";
            }
            else if (NearBy.Future.SettlementDate >= Forward.Future.SettlementDate)
            {
                message = "近期合约的交割日大于远期合约的交割日";
            }
            else if (StrategyValue.DoubleEquals(0))
            {
                message = "请输入触发价差";
            }
            else if (StrategyValue.DoubleEquals(0))
            {
                message = "请输入触发价差";
            }
            else if (Quantity == 0 || Position == null)
            {
                message = "请输入展期数量";
            }
            else if (Interval < 3)
            {
                message = "撤补时间不能小于3秒";
            }
            else if (Lotsize < 0)
            {
                message = "撤补次数不能小于0";
            }
            else if (MaxSupplementNum < 0)
            {
                message = "请输入最大补单次数";
            }
            // Only new strategies are checked against the available quantity; updates skip this.
            if (StrategyOperationType == StrategyOperationType.StrategyInsertOperation)
            {
                TRXPosition p = GetNearbyPosition();
                if (p == null || p.AvailableQty < Quantity)
                {
                    message = "可用数不足";
                }
            }

            if (string.IsNullOrWhiteSpace(message))
            {
                return true;
            }
            else
            {
                Toast.Show(message);
                return false;
            }
        }

        /// <summary>
        /// Applies the chosen side to both legs and to the quantity. For a long (BUY) position, the
        /// near leg sells at ask 1 and the forward leg buys at bid 1; for a short or no side, the
        /// roles swap. Remark holds the matching spread formula text.
        /// </summary>
        private void OnSelectedOptIndexChanged()
        {
            Position = GetNearbyPosition();
            if (Position == null)
            {
                Quantity = 0;
            }
            else if (Quantity == 0)
            {
                Quantity = Position.AvailableQty;
            }

            if (SelectedPositionSide == TRXSide.BUY)
            {
                NearBy.Side = TRXSide.SELL;
                NearBy.ExecutionPriceType = TRXExecutionPriceType.AskPrice1;
                NearBy.ExecutionPriceType1 = TRXExecutionPriceType.AskPrice1;
                Forward.Side = TRXSide.BUY;
                Forward.ExecutionPriceType = TRXExecutionPriceType.BidPrice1;
                Forward.ExecutionPriceType1 = TRXExecutionPriceType.BidPrice1;
                Remark = "当前价差(远期买一价 - 近期卖一价)";
            }
            else
            {
                NearBy.Side = TRXSide.BUY;
                NearBy.ExecutionPriceType = TRXExecutionPriceType.BidPrice1;
                NearBy.ExecutionPriceType1 = TRXExecutionPriceType.BidPrice1;
                Forward.Side = TRXSide.SELL;
                Forward.ExecutionPriceType = TRXExecutionPriceType.AskPrice1;
                Forward.ExecutionPriceType1 = TRXExecutionPriceType.AskPrice1;
                Remark = "当前价差(远期卖一价 - 近期买一价)";
            }
            // Recomputes CDiff for the new side right away instead of waiting for the next market
            // update.
            OnMarketChanged(null);
        }

        /// <summary>
        /// Copies a stored leg into a condition item: the future is looked up by symbol and
        /// converted destination, and the side, leg ID, both price types and offset are converted
        /// from the leg.
        /// </summary>
        private void Set(FutureConditionItem ci, StrategyInstructionLeg leg)
        {
            ci.Future = DataCoach.Instance.GetFuture(leg.Symbol, com.galretra.api.impl.Utils.Convert(leg.Destination));
            ci.Side = com.galretra.api.impl.Utils.Convert(leg.Side);
            ci.StrategyLegID = leg.StrategyLegId;
            ci.ExecutionPriceType = com.galretra.api.impl.Utils.Convert(leg.ExecutionPriceType);
            ci.ExecutionPriceType1 = com.galretra.api.impl.Utils.Convert(leg.SupplementPriceType);
            ci.Offset = leg.PriceOffset;
        }

        /// <summary>
        /// Lists only contracts of the same product as the near future that trade later than it,
        /// matching the filter case-insensitively. They are sorted by MdSymbol and paged; for
        /// example, pageNum 2 with pageSize 20 skips 40 and takes 20. The list is empty until a
        /// near future is chosen.
        /// </summary>
        private void SetForwardDoStockCallBackAction()
        {
            Forward.DoStockCallBackAction = (string filter, int pageNum, int pageSize) =>
            {
                List<EX_Future> ret = new List<EX_Future>();
                if (NearBy.Future != null)
                {
                    List<EX_Future> list = DataCoach.Instance.GetDataList<EX_Future>();
                    if (list != null)
                    {
                        ret = list.Where(x =>
                        {
                            return BusinessHelper.IsSameFutureProduct(x.MdSymbol, NearBy.Future.MdSymbol)
                            && x.LastTradeDate > NearBy.Future.LastTradeDate && x.MdSymbol.ToUpper().Contains(filter.ToUpper());
                        }).OrderBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
                    }
                }
                return ret;
            };
        }

        /// <summary>
        /// SELL is added before BUY, so when the account holds both sides SELL is preselected. With
        /// no positions the side is cleared, which zeroes the quantity through the side setter.
        /// </summary>
        private void SetInfoByPosition()
        {
            List<TRXPosition> pList = GetNearbyPositions();
            if (pList == null || pList.Count == 0)
            {
                PositionSides = new List<TRXSide>();
                SelectedPositionSide = null;
                return;
            }
            List<TRXSide> sideList = new List<TRXSide>();
            if (pList.Any(x => x.Side == TRXSide.SELL))
            {
                sideList.Add(TRXSide.SELL);
            }
            if (pList.Any(x => x.Side == TRXSide.BUY))
            {
                sideList.Add(TRXSide.BUY);
            }
            PositionSides = sideList;
            SelectedPositionSide = sideList.First();
        }

        /// <summary>
        /// Builds one outgoing leg from a condition item, always as a limit order with the shared
        /// quantity and hedge flag. LeavesQty is set, as an int, only for inserts. item.Future and
        /// Product must not be null here; OnOrderChecked ensures the futures are set.
        /// </summary>
        private TRXStrategyInstructionLeg SetLeg(FutureConditionItem item)
        {
            var legOpen = new TRXStrategyInstructionLeg()
            {
                StrategyLegID = item.StrategyLegID,
                SecurityType = com.cytatix.jalratra.common.netcomm.proto.SecurityType.Future,
                Market = item.Future.Market,
                Symbol = item.Future.Symbol,
                TradeUnit = Product.Account.AccountID,
                Qty = Quantity,
                Side = item.Side
            };
            if (StrategyOperationType == StrategyOperationType.StrategyInsertOperation)
            {
                legOpen.LeavesQty = (int)Quantity;
            }
            legOpen.OrdType = TRXPriceType.LIMIT;
            legOpen.HedgeFlag = HedgeFlag;
            legOpen.ExecutionPriceType = item.ExecutionPriceType;
            legOpen.PriceOffset = item.Offset;
            legOpen.SupplementPriceType = item.ExecutionPriceType1;
            legOpen.PriceOffset = item.Offset;
            return legOpen;
        }

        /// <summary>
        /// Offers only contracts in which the product's account has a nonzero available quantity
        /// and that can be found as futures. It keeps the valid ones whose MdSymbol contains the
        /// filter case-insensitively, sorted and paged as in the forward list. Without a product it
        /// returns an empty list.
        /// </summary>
        private void SetNearbyDoStockCallBackAction()
        {
            NearBy.DoStockCallBackAction = (string filter, int pageNum, int pageSize) =>
            {
                List<TRXPosition> pList = DataCoach.Instance.GetDataList<TRXPosition>();
                List<EX_Future> ret = new List<EX_Future>();
                if (Product != null && pList != null)
                {
                    foreach (TRXPosition value in pList)
                    {
                        if (value.TradeUnit == Product.Account.AccountID && value.AvailableQty != 0)
                        {
                            EX_Future future = DataCoach.Instance.GetFuture(value.Symbol, value.Market);
                            if (future != null)
                            {
                                ret.Add(future);
                            }
                        }
                    }
                    ret = ret.Where(i => { return i.Valid && i.MdSymbol.ToUpper().Contains(filter.ToUpper()); }).OrderBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
                }
                return ret.ToList();
            };
        }

    }
}

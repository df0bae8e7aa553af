/*
 * Holds the editable settings of one futures leg in a condition order. It adds contract, side,
 * open/close, execution price types and withdraw settings to the shared hedge flag, offset and
 * strategy value. Each property raises change notification through Set. Assigning Future also
 * raises OnFutureChanged. StockCallBack serves the contract picker by routing paged searches
 * through DoStockCallBackAction, which by default queries the DataCoach cache.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace JalraTra.UI.Controls
{
    /// <summary>
    /// 期货
    /// </summary>
    public class FutureConditionItem : Models.ConditionItem
    {
        /// <summary>
        /// The selected contract, which starts null until the picker or the owner assigns it.
        /// </summary>
        EX_Future future;
        /// <summary>
        /// Both price types start unset; the owner sets them by the leg's side to one of the
        /// entries offered in ExecutionPriceTypes.
        /// </summary>
        com.galretra.api.impl.TRXExecutionPriceType executionPriceType;
        com.galretra.api.impl.TRXExecutionPriceType executionPriceType1;
        /// <summary>
        /// By default only BidPrice1 and AskPrice1 are offered; assigning the property replaces the
        /// whole list.
        /// </summary>
        List<com.galretra.api.impl.TRXExecutionPriceType> executionPriceTypes = new List<com.galretra.api.impl.TRXExecutionPriceType>() {
            com.galretra.api.impl.TRXExecutionPriceType.BidPrice1,
            com.galretra.api.impl.TRXExecutionPriceType.AskPrice1
        };
        /// <summary>
        /// 是否选择主力合约
        /// </summary>
        bool isNearBy = true;
        /// <summary>
        /// A new leg defaults to opening a position on the buy side.
        /// </summary>
        com.galretra.api.TRXOpenClose openClose = com.galretra.api.TRXOpenClose.OPEN;
        com.galretra.api.TRXSide side = com.galretra.api.TRXSide.BUY;
        List<com.galretra.api.TRXSide> sides = new List<com.galretra.api.TRXSide>() {
            com.galretra.api.TRXSide.BUY,
            com.galretra.api.TRXSide.SELL
        };
        /// <summary>
        /// Stays 0 until the owner assigns a leg ID.
        /// </summary>
        long strategyLegID;
        /// <summary>
        /// The withdraw time defaults to 3, and the withdraw offset defaults to 0.0.
        /// </summary>
        int withdrawTime = 3;
        double withdrawOffset;

        public com.galretra.api.impl.TRXExecutionPriceType ExecutionPriceType
        {
            get { return executionPriceType; }
            set { Set(() => ExecutionPriceType, ref executionPriceType, value); }
        }
        public com.galretra.api.impl.TRXExecutionPriceType ExecutionPriceType1
        {
            get { return executionPriceType1; }
            set { Set(() => ExecutionPriceType1, ref executionPriceType1, value); }
        }
        public List<com.galretra.api.impl.TRXExecutionPriceType> ExecutionPriceTypes
        {
            get { return executionPriceTypes; }
            set
            {
                Set(() => ExecutionPriceTypes, ref executionPriceTypes, value);
            }
        }
        public EX_Future Future
        {
            get { return future; }
            set
            {
                Set(() => Future, ref future, value);
                // The event is invoked on every assignment, including one with an unchanged value,
                // and after Set has run. Handlers receive the value read back through the getter.
                onFututureChanged?.Invoke(Future);
            }
        }
        /// <summary>
        /// This is a private backing delegate exposed through explicit add and remove accessors.
        /// </summary>
        event Action<EX_Future> onFututureChanged;
        public event Action<EX_Future> OnFutureChanged
        {
            add { onFututureChanged += value; }
            remove { onFututureChanged -= value; }
        }
        /// <summary>
        /// 是否选择主力合约
        /// </summary>
        public bool IsNearBy
        {
            get { return isNearBy; }
            set
            {
                Set(() => IsNearBy, ref isNearBy, value);
            }
        }
        public com.galretra.api.TRXOpenClose OpenClose
        {
            get { return openClose; }
            set
            {
                Set(() => OpenClose, ref openClose, value);
            }
        }
        public com.galretra.api.TRXSide Side
        {
            get { return side; }
            set { Set(() => Side, ref side, value); }
        }
        public List<com.galretra.api.TRXSide> Sides
        {
            get { return sides; }
            set
            {
                Set(() => Sides, ref sides, value);
            }
        }

        /// <summary>
        /// The default search keeps valid contracts whose MdSymbol contains the filter, ignoring
        /// case, ordered by symbol. pageNum is zero-based: page 2 with size 20 skips 40 and takes
        /// 20. A null filter throws at ToUpper. Replace this property to search a different source.
        /// </summary>
        public Func<String, int, int, IList> DoStockCallBackAction { get; set; } = new Func<String, int, int, IList>((filter, pageNum, pageSize) =>
        {
            return DataCoach.Instance.GetData<EX_Future>().Where(i => i.Valid && i.MdSymbol.ToUpper().Contains(filter.ToUpper())).OrderBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList().ToList();
        });
        /// <summary>
        /// 期货选择回调
        /// </summary>
        public CallBackCommand StockCallBack { get; set; }

        public FutureConditionItem()
        {
            // The command calls the instance method so that a later reassignment of
            // DoStockCallBackAction still takes effect.
            this.StockCallBack = new CallBackCommand(DoStockCallBack);
        }

        IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // If the action has been set to null, the picker receives null instead of an empty
            // list.
            return this.DoStockCallBackAction?.Invoke(filter, pageNum, pageSize);
        }

        public long StrategyLegID
        {
            get { return strategyLegID; }
            set
            {
                Set(() => StrategyLegID, ref strategyLegID, value);
            }
        }

        public double WithdrawOffset
        {
            get { return withdrawOffset; }
            set
            {
                Set(() => WithdrawOffset, ref withdrawOffset, value);
            }
        }
        public int WithdrawTime
        {
            get { return withdrawTime; }
            set
            {
                Set(() => WithdrawTime, ref withdrawTime, value);
            }
        }
    }
}

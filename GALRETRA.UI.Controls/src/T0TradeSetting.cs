/*
 * Keeps the T0 ticket settings as one shared instance that is saved as GroBuf bytes in a file. Get
 * loads the instance under a lock the first time, from the file or from defaults, and writes it
 * back to disk on every call. The three focus-after-order flags act as one choice, where turning
 * one on turns the other two off. Hotkey quantity presets are kept in Positions, and
 * TryGetPosition looks them up by key.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using com.dalbevan.galretra.mdapi;
using GALRETRA.UI.Controls.交易管理.T0Trade;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class T0TradeSetting : NotifyPropertyChanged
    {
        /// <summary>
        /// Relative path, resolved against the process's current directory; Save creates the DB
        /// folder if it is missing.
        /// </summary>
        public const string SavePath = "DB/T0TradeSetting.bin";

        /// <summary>
        /// Shared instance created by Get; null until the first call.
        /// </summary>
        private static T0TradeSetting setting;
        /// <summary>
        /// Key-to-preset lookup built from Positions on the first TryGetPosition call and reused
        /// after that.
        /// </summary>
        private Dictionary<Key, KeyValue> positionsMap;
        private List<KeyValue> positions;
        private bool noFocusToReverse = true;
        private bool focusToReverseAfterOrder;
        private bool focusToReverseAfterTrade;
        private bool isShowPosition;

        private T0TradeSetting()
        {
        }

        public AskBidPriceType DefaultAsk { get; set; } = AskBidPriceType.AskPrice1;

        public AskBidPriceType DefaultBid { get; set; }

        public OrderFocus OrderFocus { get; set; } = OrderFocus.Price;

        public OrderRetain OrderRetain { get; set; }

        public PriceChangUnit PriceChangUnit { get; set; }

        public bool NoFocusToReverse
        {
            get => noFocusToReverse;
            set
            {
                // Turning this on clears the other two flags. Turning any flag off changes nothing
                // else, so all three can end up off.
                Set(ref noFocusToReverse, value);
                if (value)
                {
                    FocusToReverseAfterOrder = false;
                    FocusToReverseAfterTrade = false;
                }
            }
        }

        public bool FocusToReverseAfterOrder
        {
            get => focusToReverseAfterOrder;
            set
            {
                // Turning this on clears NoFocusToReverse and FocusToReverseAfterTrade. Those
                // setters receive false, so the chain stops there.
                Set(ref focusToReverseAfterOrder, value);
                if (value)
                {
                    NoFocusToReverse = false;
                    FocusToReverseAfterTrade = false;
                }
            }
        }

        public bool FocusToReverseAfterTrade
        {
            get => focusToReverseAfterTrade;
            set
            {
                Set(ref focusToReverseAfterTrade, value);
                if (value)
                {
                    NoFocusToReverse = false;
                    FocusToReverseAfterOrder = false;
                }
            }
        }

        public bool CoverDecimalPoint { get; set; } = true;

        public KeyModifyType KeyModifyType { get; set; }

        public bool NoRefreshPriceAfterF12 { get; set; }

        public bool NoRefreshPriceAfterCancel { get; set; }

        public bool NeedConfirm { get; set; }

        public bool NeedConfirmSingleCancel { get; set; }

        public bool NeedConfirmBatchCancel { get; set; }

        public bool ShowOrderSuccess { get; set; }

        public bool EnterToOrder { get; set; }

        public bool LinkBuySell { get; set; } = true;

        public bool ShowPriceChange { get; set; } = true;

        /// <summary>
        /// Percent move from the previous close that triggers the price alert; an alert also
        /// requires a value greater than 0.
        /// </summary>
        public double PriceChange { get; set; } = 20;
        
        public List<KeyValue> Positions
        {
            get {
                if (positions == null)
                {
                    // Created on first read with eight hotkeys (Q, W, E, R, T, A, S, D) when no
                    // list has been set or loaded.
                    positions = new List<KeyValue> {
                        new KeyValue(Key.Q),
                        new KeyValue(Key.W),
                        new KeyValue(Key.E),
                        new KeyValue(Key.R),
                        new KeyValue(Key.T),
                        new KeyValue(Key.A),
                        new KeyValue(Key.S),
                        new KeyValue(Key.D),
                    };
                }
                return positions;
            }
            set => positions = value;
        }

        public double FixedBuyAmount { get; set; } = 1000;

        public int FixedBuyQuantity { get; set; } = 100;

        public double FixedSellAmount { get; set; } = 1000;

        public int FixedSellQuantity { get; set; } = 100;

        public OrderQuantiySetting OrderBuyQuantiySetting { get; set; }

        public OrderQuantiySetting OrderSellQuantiySetting { get; set; }

        public bool IsShowPosition
        {
            get => isShowPosition;
            set => Set(ref isShowPosition, value);
        }

        public bool IsAutoSplitOrder { get; set; }
        /// <summary>
        /// Largest quantity sent in one order when auto-split is on.
        /// </summary>
        public long AutoSplitOrderQuantity { get; set; } = 1000000;

        public bool ShowCompleteOrder { get; set; }

        public bool ShowTradesSummary  { get; internal set; }

        public static T0TradeSetting Get()
        {
            lock (syncObject)
            {
                // Falls back to defaults when the file is missing or deserializes to null.
                if (setting == null)
                {
                    var path = SavePath;
                    if (System.IO.File.Exists(path))
                        setting = (System.IO.File.ReadAllBytes(path).DeserializeGroBuf<T0TradeSetting>()) ?? new T0TradeSetting();
                    else
                        setting = new T0TradeSetting();
                }

                // Writes the settings on every call, so the first call creates the file even when
                // it started from defaults.
                setting.Save();
                return setting;
            }
        }

        public bool TryGetPosition(Key key, out KeyValue keyValue)
        {
            // The map reflects Positions as they are at the first lookup; ToDictionary throws if
            // two presets share a key.
            if (positionsMap == null)
                positionsMap = Positions.ToDictionary(i => i.Key);

            return positionsMap.TryGetValue(key, out keyValue);
        }

        public void Save()
        {
            var path = SavePath;
            var folder = System.IO.Path.GetDirectoryName(path);
            if (!Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            File.WriteAllBytes(path, this.SerializeGroBuf());
        }

        /// <summary>
        /// Static lock for Get; its initializer runs before any static method of the class, so it
        /// exists before Get first uses it.
        /// </summary>
        private static object syncObject = new object();
    }
}

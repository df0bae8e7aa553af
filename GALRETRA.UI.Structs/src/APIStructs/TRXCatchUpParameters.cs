/*
 * Holds catch-up order settings in UI form and converts them to and from the wire
 * CatchUpParameters. The constructor reads a wire object and Convert builds a fresh one, copying
 * ShiftTicks, Intervals and Counts unchanged.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;

namespace GALRETRA.UI.Structs.APIStructs
{
    /// <summary>
    /// Catch-up settings; the two enum fields map to and from the wire enums by value (casts).
    /// </summary>
    public class TRXCatchUpParameters
    {
        /// <summary>
        /// Leaves every field at its default: zero numbers and the zero value of each enum.
        /// </summary>
        public TRXCatchUpParameters()
        {

        }
        /// <summary>
        /// catchUpParameters must not be null, since each field is read from it without a check.
        /// </summary>
        public TRXCatchUpParameters(CatchUpParameters catchUpParameters)
        {
            OrderType = (TRXPairTradingOrdType)catchUpParameters.OrderType;
            ShiftTicks = catchUpParameters.ShiftTicks;
            Intervals = catchUpParameters.Intervals;
            Counts = catchUpParameters.Counts;
            OddLotWay = (TRXOddLotWay)catchUpParameters.OddLotWay;
        }
        public TRXPairTradingOrdType OrderType { get; set; }

        public int ShiftTicks { get; set; }

        public double Intervals { get; set; }

        public int Counts { get; set; }

        public TRXOddLotWay OddLotWay { get; set; }

        public CatchUpParameters Convert()
        {
            return new CatchUpParameters
            {
                Counts = Counts,
                Intervals = Intervals,
                OddLotWay = (OddLotWay)OddLotWay,
                OrderType = (PairTradingOrdType)OrderType,
                ShiftTicks = ShiftTicks
            };
        }
    }
}

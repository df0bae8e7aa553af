/*
 * Wraps an OptionCombinationPosition and derives display values from it: each leg's call/put side,
 * each leg's position type, and the market. The constructor and Set share one path, so a later Set
 * refreshes every derived property together with Content. Every property setter goes through the
 * base class's Set helper. Set does not fill OptionStrategyType, so it stays null unless assigned
 * from outside.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;
using ProtoOptionPositionType = com.cytatix.jalratra.common.netcomm.proto.OptionPositionType;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class OptionCombinationPositionEx : BaseViewModel
    {
        public OptionCombinationPositionEx(OptionCombinationPosition report)
        {
            Set(report);
        }

        public void Set(OptionCombinationPosition report)
        {
            // A null report keeps Content and all derived properties at their prior values rather
            // than clearing them.
            if ( report == null) return;
            Content = report;
            // Call/put is cast by numeric value, so the wire and UI enums must keep matching
            // numbers.
            Leg1CallOrPut = (OptCallPut)report.Leg1CallOrPut;
            Leg2CallOrPut = (OptCallPut)report.Leg2CallOrPut;
            // Position types go through a switch instead of a cast because the two enums have
            // different members.
            Leg1PositionType = ToOptPositionType(report.Leg1PositionType);
            Leg2PositionType = ToOptPositionType(report.Leg2PositionType);
            Destination = Utils.Convert(report.Destination);
        }

        /// <summary>
        /// 协议仓别转为界面仓别
        /// </summary>
        private static OptPositionType ToOptPositionType(ProtoOptionPositionType positionType)
        {
            // Maps LongPosition to Call, ShortPosition to Put and CoveredPosition to Covered; any
            // other value gives Unknown rather than failing.
            switch (positionType)
            {
                case ProtoOptionPositionType.LongPosition: return OptPositionType.Call;
                case ProtoOptionPositionType.ShortPosition: return OptPositionType.Put;
                case ProtoOptionPositionType.CoveredPosition: return OptPositionType.Covered;
                default: return OptPositionType.Unknown;
            }
        }

        private OptionCombinationPosition content;

        public OptionCombinationPosition Content
        {
            get { return content; }
            set { Set(() => Content, ref content, value); }
        }

        private TRXMarket destination;

        public TRXMarket Destination
        {
            get { return destination; }
            set { Set(() => Destination, ref destination, value); }
        }

        private OptCallPut leg1CallOrPut;

        public OptCallPut Leg1CallOrPut
        {
            get { return leg1CallOrPut; }
            set { Set(() => Leg1CallOrPut, ref leg1CallOrPut, value); }
        }

        private OptPositionType leg1PositionType;

        public OptPositionType Leg1PositionType
        {
            get { return leg1PositionType; }
            set { Set(() => Leg1PositionType, ref leg1PositionType, value); }
        }

        private OptCallPut leg2CallOrPut;

        public OptCallPut Leg2CallOrPut
        {
            get { return leg2CallOrPut; }
            set { Set(() => Leg2CallOrPut, ref leg2CallOrPut, value); }
        }

        private OptPositionType leg2PositionType;

        public OptPositionType Leg2PositionType
        {
            get { return leg2PositionType; }
            set { Set(() => Leg2PositionType, ref leg2PositionType, value); }
        }

        private string optionStrategyType;

        public string OptionStrategyType
        {
            get { return optionStrategyType; }
            set { Set(() => OptionStrategyType, ref optionStrategyType, value); }
        }
    }
}

/*
 * Wraps an OptionExerciseAssignReport and derives the call/put side and a UI position type from it
 * each time Set runs; the constructor uses the same Set path.
 */
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api.impl;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class OptionExerciseAssignReportEx : BaseViewModel
    {
        public OptionExerciseAssignReportEx(OptionExerciseAssignReport report)
        {
            Set(report);
        }

        public void Set(OptionExerciseAssignReport report)
        {
            // Content is assigned even when report is null, but the derived fields below are then
            // skipped and keep their earlier values.
            Content = report;
            if (Content != null)
            {
                // Cast by numeric value, unlike PositionType, which goes through Utils.Convert.
                CallOrPut = (OptCallPut)report.CallOrPut;
                OptionPositionType = Utils.Convert(report.PositionType);
            }
        }

        private OptCallPut callOrPut;

        public OptCallPut CallOrPut
        {
            get { return callOrPut; }
            set { Set(() => CallOrPut, ref callOrPut, value); }
        }

        private OptionExerciseAssignReport content;

        public OptionExerciseAssignReport Content
        {
            get { return content; }
            set { Set(() => Content, ref content, value); }
        }

        /// <summary>
        /// Set does not fill Option, so it stays null unless assigned from outside.
        /// </summary>
        private EX_Option option;


        public EX_Option Option
        {
            get { return option; }
            set { Set(() => Option, ref option, value); }
        }

        private TRXOptionPositionType optionPositionType;

        public TRXOptionPositionType OptionPositionType
        {
            get { return optionPositionType; }
            set { Set(() => OptionPositionType, ref optionPositionType, value); }
        }
    }
}

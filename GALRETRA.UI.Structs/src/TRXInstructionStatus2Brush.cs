/*
 * Maps an instruction status to a WPF brush for display: dispatch is orange, rejected or stopped
 * is red, and canceled is gray. Every other status, including any not named here, falls through to
 * green.
 */
using com.galretra.api.impl;
using System.Windows.Media;


namespace GALRETRA.UI.Structs
{
    public static class TRXInstructionStatus2Brush
    {
        public static Brush ToBrush(this TRXInstructionStatus status)
        {
            switch (status)
            {
                case TRXInstructionStatus.InstructionDispatch:
                    return Brushes.Orange;
                case TRXInstructionStatus.InstructionRejected:
                case TRXInstructionStatus.InstructionStopped:
                    return Brushes.Red;
                case TRXInstructionStatus.InstructionCanceled:
                    return Brushes.Gray;
                default:
                    return Brushes.Green;
            }
        }
    }
}

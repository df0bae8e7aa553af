/*
 * Extension methods map order, approval, security repayment and transfer statuses to WPF brushes
 * for display, each with a switch whose default catches any status not listed. The same status
 * name can map to different colours for different types: FILLED is gray for orders but green for
 * repayments. The returned Brushes members are shared, frozen instances that cannot be modified.
 */
using com.galretra.api;
using com.galretra.api.impl;
using System.Windows.Media;


namespace GALRETRA.UI.Structs
{
    public static class TRXOrderStatus2Brush
    {
        /// <summary>
        /// Any order status other than the eight listed falls through to green.
        /// </summary>
        public static Brush ToBrush(this TRXOrderStatus tRXOrderStatus)
        {
            switch (tRXOrderStatus)
            {
                case TRXOrderStatus.PENDING_NEW:
                case TRXOrderStatus.PENDING_CANCEL:
                case TRXOrderStatus.SUSPENDED:
                    return Brushes.Orange;
                case TRXOrderStatus.EXPIRED:
                case TRXOrderStatus.REJECTED:
                    return Brushes.Red;
                case TRXOrderStatus.CANCELED:
                case TRXOrderStatus.FILLED:
                    return Brushes.Gray;
                case TRXOrderStatus.NEW:
                    return Brushes.LightSkyBlue;
                default:
                    return Brushes.Green;
            }

        }


        /// <summary>
        /// UNKNOWN is transparent, so rows needing no approval show no colour; any unlisted status
        /// is red.
        /// </summary>
        public static Brush ToBrush(this TRXApprovalStatus approvalStatus)
        {
            switch (approvalStatus)
            {
                case TRXApprovalStatus.UNKNOWN:
                    return Brushes.Transparent;
                case TRXApprovalStatus.PENDING_APPROVAL:
                    return Brushes.Orange;
                case TRXApprovalStatus.APPROVED:
                    return Brushes.Green;
                default:
                    return Brushes.Red;
            }

        }

        /// <summary>
        /// Only FILLED is green and NEW orange; every other repay status, known or not, is red.
        /// </summary>
        public static Brush ToBrush(this TRXSecurityRepayStatus securityRepayStatus)
        {
            switch (securityRepayStatus)
            {
                case TRXSecurityRepayStatus.FILLED:
                    return Brushes.Green;
                case TRXSecurityRepayStatus.NEW:
                    return Brushes.Orange;
                default:
                    return Brushes.Red;
            }

        }

        public static Brush ToBrush(this TransferStatus transferStatus)
        {
            switch (transferStatus)
            {
                case TransferStatus.TransferUnknownStatus:
                    return Brushes.Gray;
                case TransferStatus.TransferPendingNew:
                    return Brushes.Orange;
                case TransferStatus.TransferRejected:
                    return Brushes.Red;
                case TransferStatus.TransferNew:
                // TransferNew and TransferFilled are written out but share the default branch, so
                // they and any unlisted status are green.
                case TransferStatus.TransferFilled:
                default:
                    return Brushes.Green;
            }

        }
    }
}

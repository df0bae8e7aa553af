/*
 * Bindable fund-transfer order whose Status setter also sets Color from the status, so one
 * assignment updates both through the base class's Set helper. Color and its backing fields carry
 * JsonIgnore, so a serialized order keeps its status but not its brush.
 */
using GALRETRA.UI.CSS;
using Newtonsoft.Json;
using System;
using System.Windows.Media;

namespace GALRETRA.UI.Structs
{
    public class TraFundTransferOrder : BaseViewModel
    {
        [JsonIgnore]
        private Brush color;
        [JsonIgnore]
        private TransferStatus status;
        public int Account { get; set; }
        public double Amount { get; set; }
        [JsonIgnore]
        public Brush Color
        {
            get { return color; }
            set { Set(() => Color, ref color, value); }
        }
        public CsrAccount CsrAccount { get; set; }
        public Currency Currency { get; set; }
        public long OrderId { get; set; }
        public long RequestId { get; set; }
        public TransferSide Side { get; set; }
        public TransferStatus Status
        {
            get { return status; }
            set
            {
                Set(() => Status, ref status, value);
                // This runs after Set on every assignment, so ToBrush is called even when the
                // status value is unchanged.
                Color = TRXOrderStatus2Brush.ToBrush(value);
            }
        }
        public string Text { get; set; }
        public DateTime TransactTime { get; set; }
    }
}

/*
 * Pairs a JsonMsgNames value with a DataOp that may be null, both settable after construction.
 */
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Net
{
    public class FailMessage
    {



        public FailMessage(JsonMsgNames jsonMsgName, Structs.DataOp? dataOp)
        {
            this.JsonMsgName = jsonMsgName;
            this.DataOp = dataOp;
        }

        public Structs.DataOp? DataOp { get; set; }

        public JsonMsgNames JsonMsgName { get; set; }
    }
}

/*
 * Holds one log message text paired with a timestamp.
 */
using System;

namespace GALRETRA.UI.Structs.APIStructs
{
    public class LogMessage
    {
        public DateTime DateTime { get; set; }
        public string Message { get; set; }
    }
}

/*
 * Defines the user-creation reply and the base for request bodies, whose fields Json.NET writes
 * into each body.
 */
using System;

namespace GALRETRA.Plugin.Appoint.Signature
{
    public class CreateUserResult
    {
        public string userId { get; set; }
        public string message { get; set; }
        public int code { get; set; }
        public bool isOk { get; set; }
    }

    public class RequestBase
    {
        public string Url { get; set; }
        public string apiId { get; set; } = "YOUR_API_ID";
        public int apiVersion { get; set; } = 1;
        public long timestamp { get { return FromDateTime(); } }
        public static long FromDateTime()
        {
            DateTime time = DateTime.Now;
            time = time.ToUniversalTime();
            // Ticks are 100 ns, so dividing by 10000 yields milliseconds; the getter recomputes
            // this on each read.
            return (time.Ticks - 621355968000000000) / 10000;
        }
    }
}

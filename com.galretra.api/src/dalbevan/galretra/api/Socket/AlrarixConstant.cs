/*
 * Shared socket defaults: a high-water mark of 1024 * 1024 = 1048576 and a five-minute ping
 * interval.
 */
namespace com.dalbevan.galretra.api.Socket
{
    public class AlrarixConstant
    {
        public static int DefaultHWM => 1024 * 1024;

        public static int DefaultPingIntervalMinutes => 5;
    }
}

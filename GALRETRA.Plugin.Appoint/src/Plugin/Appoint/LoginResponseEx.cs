/*
 * Holds a handler that ignores its envelope; InitCallback registers AppointCenter.OnLoginResponse
 * for login replies.
 */
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;

namespace GALRETRA.Plugin.Appoint
{
    public class LoginResponseEx
    {
        public static void Descriptor(ResponseItem responseItem)
        {
        }
    }
}

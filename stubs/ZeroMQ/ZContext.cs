// Stands in for ZeroMQ.ZContext of clrzmq4. NetMQ keeps no context of its own, so this is a token
// that every socket is created with; creating the first one readies NetMQ for Mono.
using System;

namespace ZeroMQ
{
    public class ZContext
    {
        static ZContext()
        {
            // NetMQ's socket layer must use the managed .NET sockets under Mono.
            if (Type.GetType("Mono.Runtime") != null)
            {
                AsyncIO.ForceDotNet.Force();
            }
        }
    }
}

// Stands in for ZeroMQ.ZException of clrzmq4.
using System;

namespace ZeroMQ
{
    public class ZException : Exception
    {
        public ZException(ZError error) : base(error.ToString())
        {
            Error = error;
        }

        public ZError Error { get; }
    }
}

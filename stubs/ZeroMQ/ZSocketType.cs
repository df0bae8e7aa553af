// Stands in for ZeroMQ.ZSocketType of clrzmq4: the socket types the program creates.
namespace ZeroMQ
{
    public enum ZSocketType
    {
        SUB,
        PUSH,
        PULL,
        DEALER
    }
}

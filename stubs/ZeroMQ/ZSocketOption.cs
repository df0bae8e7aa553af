// Stands in for ZeroMQ.ZSocketOption of clrzmq4: the options the program sets.
namespace ZeroMQ
{
    public enum ZSocketOption
    {
        SNDHWM,
        RCVHWM
    }
}

// Stands in for ZeroMQ.ZSocketFlags of clrzmq4: the receive flag the program passes.
namespace ZeroMQ
{
    public enum ZSocketFlags
    {
        None,
        DontWait
    }
}

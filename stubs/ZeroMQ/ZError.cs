// Stands in for ZeroMQ.ZError of clrzmq4: the two errors the program tells apart, as shared instances.
namespace ZeroMQ
{
    public class ZError
    {
        /// <summary>Nothing arrived in time.</summary>
        public static readonly ZError EAGAIN = new ZError("EAGAIN");

        /// <summary>The socket has been closed.</summary>
        public static readonly ZError ETERM = new ZError("ETERM");

        private readonly string name;

        private ZError(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }
}

// Stands in for the logger interface of the DotNetty.ProCli client library: the client writes its
// connection events through it.
namespace DotNetty.ProCli
{
    public interface ILog
    {
        void Info(string ex);

        void Warm(string ex);

        void Error(string ex);
    }
}

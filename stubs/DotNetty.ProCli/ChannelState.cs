// Stands in for ChannelState of the DotNetty.ProCli client library.
namespace DotNetty.ProCli
{
    public enum ChannelState
    {
        Connected,
        Disconnected
    }
}

// Stands in for Prism.Events.ThreadOption of the Prism library: the thread a subscriber is called on.
namespace Prism.Events
{
    public enum ThreadOption
    {
        /// <summary>The subscriber runs on the thread that publishes.</summary>
        PublisherThread,
        /// <summary>The subscriber runs on the UI thread (the SynchronizationContext the aggregator was made on).</summary>
        UIThread
    }
}

// Stands in for Prism.Events.SubscriptionToken of the Prism library: names one subscription, for Unsubscribe.
namespace Prism.Events
{
    public class SubscriptionToken
    {
    }
}

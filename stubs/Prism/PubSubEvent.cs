// Stand-in for Prism.Events (not served here): an event that subscribers receive payloads through.
namespace Prism.Events
{
    public class PubSubEvent<TPayload>
    {
    }

    /// <summary>Hands out the application's events.</summary>
    public interface IEventAggregator
    {
    }
}

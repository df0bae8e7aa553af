namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// Which drag and drop events are handled: the tunneled (Preview) ones, the bubbled ones, or both.
    /// </summary>
    public enum EventType
    {
        Auto,
        Tunneled,
        Bubbled,
        TunneledBubbled
    }
}

namespace Transitionals.Transitions
{
    /// <summary>
    /// The direction an animation should be played
    /// </summary>
    public enum TransitionDirection
    {
        /// <summary>
        /// The default direction
        /// </summary>
        Forward,
        /// <summary>
        /// The animation should be played in reverse
        /// </summary>
        Backward
    }
}

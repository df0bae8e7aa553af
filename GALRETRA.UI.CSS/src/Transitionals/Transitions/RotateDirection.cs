namespace Transitionals.Transitions
{
    /// <summary>
    /// Up is member 0 and so is the default for an unset field. Down, Left and Right are 1 to 3.
    /// </summary>
    public enum RotateDirection
    {
        /// <summary>
        /// The default rotation direction
        /// </summary>
        Up,
        /// <summary>
        /// As well as reversing the transition, the transitioning
        /// visuals will also be rotated 180 degrees; resulting
        /// in a transition function in the opposite direction.
        /// </summary>
        Down,
        /// <summary>
        /// Left Direction
        /// </summary>
        Left,
        /// <summary>
        /// Right direction
        /// </summary>
        Right
    }
}

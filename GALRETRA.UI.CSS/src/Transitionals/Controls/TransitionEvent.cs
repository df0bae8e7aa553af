/*
 * Event handler signature that pairs a sender with TransitionEventArgs.
 */
namespace Transitionals.Controls
{
    public delegate void TransitionEventHandler(object sender, TransitionEventArgs e);
}

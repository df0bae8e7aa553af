using System.Windows;

namespace Transitionals.Controls
{
    /// <summary>
    /// Arguments of a transition event.
    /// </summary>
    public class TransitionEventArgs : RoutedEventArgs
    {
    }
}

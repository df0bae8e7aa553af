/*
 * Event handler delegate carrying a sender and a double value.
 */
namespace GALRETRA.UI.CSS
{
    public delegate void NumChangedEventHandler(object sender, double e);
}

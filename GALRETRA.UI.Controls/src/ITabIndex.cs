/*
 * Contract for types exposing a readable and settable selected tab index.
 */
namespace GALRETRA.UI.Controls
{
    public interface ITabIndex
    {
        int TabSelectedIndex { get; set; }
    }
}

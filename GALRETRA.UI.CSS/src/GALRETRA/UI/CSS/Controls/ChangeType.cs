/*
 * Internal enum with two kinds of change: Select and Scroll.
 */
namespace GALRETRA.UI.CSS.Controls
{
    internal enum ChangeType
    {
        Select,

        Scroll
    }
}

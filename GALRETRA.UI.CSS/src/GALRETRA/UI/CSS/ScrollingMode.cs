/*
 * Four scrolling modes: none, horizontal only, vertical only, or both.
 */
namespace GALRETRA.UI.CSS
{
    public enum ScrollingMode
    {
        None,
        HorizontalOnly,
        VerticalOnly,
        Both,
    }
}

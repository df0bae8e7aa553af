/*
 * Two scroll modes: Page and Continuity.
 */
namespace GALRETRA.UI.CSS.Controls
{
    public enum ScrollType
    {
        Page,

        Continuity
    }
}

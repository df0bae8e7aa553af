/*
 * Order info kinds, with NULL as the first and default member.
 */
namespace GALRETRA.UI.Controls
{
    public enum OrderInfoType
    {
        NULL,
        LOF,
        OPTION,
    }
}

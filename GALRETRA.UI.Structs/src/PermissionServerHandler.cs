/*
 * Declares an internal class with no members, state or behaviour.
 */
namespace GALRETRA.UI.Structs
{
    class PermissionServerHandler
    {
    }
}

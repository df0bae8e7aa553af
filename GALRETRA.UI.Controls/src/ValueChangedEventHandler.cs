/*
 * Callback taking a property name that defaults to the calling member's name.
 */
using System.Runtime.CompilerServices;

namespace GALRETRA.UI.Controls
{
    public delegate void ValueChangedEventHandler([CallerMemberName]string propertyName = null);
}

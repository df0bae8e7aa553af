/*
 * Empty class with no members, state or behavior.
 */
using com.galretra.api.impl;

namespace GALRETRA.UI.Controls.OptionCore
{
    public class TraSecProduct
    {
    }
}

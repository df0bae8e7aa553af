/*
 * Callback receiving an Intelligent target and a tip string.
 */
using GALRETRA.UI.CSS.Utilitys;

namespace GALRETRA.UI.CSS.Controls
{
    public delegate void SelectedTipHandler(Intelligent target, string tip);
}

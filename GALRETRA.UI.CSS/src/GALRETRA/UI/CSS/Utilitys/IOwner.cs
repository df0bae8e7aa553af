/*
 * SetOwner takes a Window and a FrameworkElement; the read-only Owner and Father properties have
 * those same types.
 */
using System.Windows;

namespace GALRETRA.UI.CSS.Utilitys
{
    public interface IOwner
    {
        void SetOwner(Window owner, FrameworkElement father);

        FrameworkElement Father
        {
            get;
        }

        Window Owner
        {
            get;
        }
    }
}

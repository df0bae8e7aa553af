/*
 * Two parameterless methods: ViewIn and ViewOut.
 */
namespace GALRETRA.UI.CSS.Utilitys
{
    public interface IVewerSwitch
    {
        void ViewIn();

        void ViewOut();
    }
}

/*
 * Single-method contract exposing a parameterless ClearUp.
 */
namespace GALRETRA.UI.CSS.Utilitys
{
    public interface IClearUp
    {
        void ClearUp();
    }
}

/*
 * Drop target contract: DragOver takes drop info, and Drop returns a bool.
 */
namespace GALRETRA.UI.CSS
{
    public interface IDropTarget
    {
        void DragOver(IDropInfo dropInfo);
        bool Drop(IDropInfo dropInfo);
    }
}

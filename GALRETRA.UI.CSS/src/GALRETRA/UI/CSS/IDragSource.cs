/*
 * Drag source contract: it may veto a start, and it is told of start, cancel, drop and the final
 * effects. TryCatchOccurredException answers with a bool.
 */
using System;
using System.Windows;

namespace GALRETRA.UI.CSS
{
    public interface IDragSource
    {
        bool CanStartDrag(IDragInfo dragInfo);
        void DragCancelled();
        void DragDropOperationFinished(DragDropEffects operationResult, IDragInfo dragInfo);
        void Dropped(IDropInfo dropInfo);
        void StartDrag(IDragInfo dragInfo);
        bool TryCatchOccurredException(System.Exception exception);
    }
}

/*
 * Drag-side data contract for drag-and-drop. It holds the data being dragged, with its format and
 * data object, and the allowed effects. It also records where and with which mouse button the drag
 * started, and the source collection, group, index and items. The visual source element, its item
 * and its flow direction are included as well.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace GALRETRA.UI.CSS
{
   
    
    public interface IDragInfo
    {
       
        object Data { get; set; }
      
        DataFormat DataFormat { get; set; }
      
        object DataObject { get; set; }
        DragDropKeyStates DragDropCopyKeyState { get; }
        object DragDropDataContent { get; }
       
      
        /// <summary>
        /// Given a DependencyObject, an object and a DragDropEffects value, returns the
        /// DragDropEffects to apply.
        /// </summary>
        Func<DependencyObject, object, DragDropEffects, DragDropEffects> DragDropHandler { get; set; }
       
        Point DragStartPosition { get; }
       
        DragDropEffects Effects { get; set; }
       
        MouseButton MouseButton { get; }
       
        Point PositionInDraggedItem { get; }
       
        IEnumerable SourceCollection { get; }
       
        CollectionViewGroup SourceGroup { get; }
        int SourceIndex { get; }
        object SourceItem { get; }
        IEnumerable SourceItems { get; }
        UIElement VisualSource { get; }
        FlowDirection VisualSourceFlowDirection { get; }
        UIElement VisualSourceItem { get; }
    }
}

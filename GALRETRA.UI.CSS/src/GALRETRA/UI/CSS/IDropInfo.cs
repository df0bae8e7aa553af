/*
 * Drop-side contract for drag-and-drop. It carries the dragged data, the originating IDragInfo,
 * the drop position, the key states and the effects and texts to display. It also gives the target
 * collection, group, item and visual element, with their orientation and flow direction.
 * InsertIndex and UnfilteredInsertIndex are given separately.
 */
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace GALRETRA.UI.CSS
{
    public interface IDropInfo
    {
        object Data { get; }
        string DestinationText { get; set; }
        IDragInfo DragInfo { get; }
        Point DropPosition { get; }
        Type DropTargetAdorner { get; set; }
        DragDropEffects Effects { get; set; }
        string EffectText { get; set; }
        EventType EventType { get; }
        int InsertIndex { get; }
        /// <summary>
        /// RelativeInsertPosition is a Flags enum, so values may combine, e.g. AfterTargetItem |
        /// TargetItemCenter = 6.
        /// </summary>
        RelativeInsertPosition InsertPosition { get; }
        bool IsSameDragDropContextAsSource { get; }
        DragDropKeyStates KeyStates { get; }
        /// <summary>
        /// Settable, unlike most members here, as are the effect and adorner ones.
        /// </summary>
        bool NotHandled { get; set; }
        IEnumerable TargetCollection { get; }
        CollectionViewGroup TargetGroup { get; }
        object TargetItem { get; }
        int UnfilteredInsertIndex { get; }
        UIElement VisualTarget { get; }
        FlowDirection VisualTargetFlowDirection { get; }
        UIElement VisualTargetItem { get; }
        Orientation VisualTargetOrientation { get; }
    }
}

/*
 * Lets a double-click on any GridSplitter restore the layout its parent Grid had when the splitter
 * first got focus. Init registers class handlers for all GridSplitter instances, and it has to run
 * before they can fire. The focus handler stores one snapshot per splitter in a static map. The
 * double-click handler compares that snapshot with the grid's current definitions and writes it
 * back if they differ.
 */
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALRETRA.UI.CSS.Controls
{
    public static class GridSplitterHelper
    {
        public static void Init()
        {
            EventManager.RegisterClassHandler(typeof(GridSplitter), UIElement.GotFocusEvent, new RoutedEventHandler(OnGridSplitterGotFocus));
            EventManager.RegisterClassHandler(typeof(GridSplitter), Control.MouseDoubleClickEvent, new MouseButtonEventHandler(OnGridSplitterDoubleClick));
        }

        internal static void SetValue(this RowDefinition row, Definition definition)
        {
            row.Height = definition.Value;
            row.MinHeight = definition.MinValue;
            row.MaxHeight = definition.MaxValue;
        }

        internal static void SetValue(this ColumnDefinition column, Definition definition)
        {
            column.Width = definition.Value;
            column.MinWidth = definition.MinValue;
            column.MaxWidth = definition.MaxValue;
        }

        private static void OnGridSplitterDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is GridSplitter splitter && gridSplitterMap.TryGetValue(splitter, out var columnRowDefinitions))
            {
                if (splitter.Parent is Grid grid)
                {
                    // The Grid converts implicitly into a fresh snapshot, so this compares the
                    // stored values with the current ones and skips writing when nothing changed.
                    if (columnRowDefinitions != grid)
                    {
                        columnRowDefinitions.SetGrid(grid);
                    }
                }
            }
        }

        private static void OnGridSplitterGotFocus(object sender, RoutedEventArgs e)
        {
            if (sender is GridSplitter splitter && !gridSplitterMap.ContainsKey(splitter))
            {
                // Only the first focus is recorded, so later drags do not move the point that a
                // double-click restores.
                gridSplitterMap.Add(splitter, splitter.Parent.As<Grid>());
            }
        }

        private static Dictionary<GridSplitter, ColumnRowDefinitions> gridSplitterMap = new Dictionary<GridSplitter, ColumnRowDefinitions>();
    }
}

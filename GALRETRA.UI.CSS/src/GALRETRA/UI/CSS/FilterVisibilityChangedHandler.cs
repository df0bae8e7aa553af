using System.Windows.Controls;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// Passes the grid whose filter visibility changed.
    /// </summary>
    public delegate void FilterVisibilityChangedHandler(DataGrid dataGrid);

    /// <summary>
    /// Passes the grid whose filters are to be cleared.
    /// </summary>
    public delegate void ClearFilterHandle(DataGrid dataGrid);
}

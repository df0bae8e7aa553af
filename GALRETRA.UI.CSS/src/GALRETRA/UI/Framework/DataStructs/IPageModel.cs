/*
 * Page model contract whose Sort receives DataGrid sorting event arguments.
 */
using System.Windows.Controls;

namespace GALRETRA.UI.Framework.DataStructs
{
    public interface IPageModel
    {
        void Sort(DataGridSortingEventArgs dataGridSortingEventArgs);
    }
}

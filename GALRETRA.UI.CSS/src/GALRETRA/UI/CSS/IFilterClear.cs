/*
 * Single-method contract exposing a parameterless Clear.
 */
using GALRETRA.UI.CSS.Controls.DataGrid;
using System.Windows.Controls;

namespace GALRETRA.UI.CSS
{
    public interface IFilterClear
    {
        void Clear();
    }
}

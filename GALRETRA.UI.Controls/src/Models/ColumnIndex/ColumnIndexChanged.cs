/*
 * Declares the callback signature that receives a ColumnData value.
 */
namespace GALRETRA.UI.Controls.Models.ColumnIndex
{
    public delegate void ColumnIndexChangedHandle(ColumnData columnIndex);
}

/*
 * Contract exposing a settable WPF Window property.
 */
using System.Windows;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.Models
{
    public interface IWindow
    {
        Window Window { get; set; }
    }
}

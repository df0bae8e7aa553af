// Stands in for AvalonDock.DockingManager of AvalonDock: the docking host. Here it holds its layout as content.
using System.Windows.Controls;

namespace AvalonDock
{
    public class DockingManager : ContentControl
    {
    }
}

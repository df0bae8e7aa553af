/*
 * User control base that raises PropertyChanged for a given name; nothing is raised without
 * subscribers.
 */
namespace GALRETRA.UI.Controls {
    using System.ComponentModel;
    using System.Windows.Controls;

    public class ComponentBase : UserControl, INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}

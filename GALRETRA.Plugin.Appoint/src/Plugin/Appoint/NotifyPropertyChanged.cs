/*
 * Base class that raises PropertyChanged with the given property name, and does nothing while no
 * handler is subscribed.
 */
namespace GALRETRA.Plugin.Appoint
{
    public class NotifyPropertyChanged : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }
    }
}

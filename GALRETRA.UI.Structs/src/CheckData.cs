/*
 * Wraps a value with a check flag for binding. Setting IsChecked raises PropertyChanged and also a
 * static event that carries the instance, the new flag and Parent. Because each closed type such
 * as CheckData<Operation> has its own static event, one listener can serve all of its instances.
 * SetIsCheck updates the flag and bindings without firing that static event.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace GALRETRA.UI.Structs
{
    public class CheckData<T> : INotifyPropertyChanged
    {
        public static event OnCheckDataIsCheckedChanged OnCheckDataIsCheckedChanged;
        public event PropertyChangedEventHandler PropertyChanged;
        bool isChecked;

        public CheckData()
        {

        }

        public CheckData(T content)
        {
            Content = content;
        }

        public T Content { get; set; }
        public bool IsChecked
        {
            get { return this.isChecked; }
            set
            {
                this.isChecked = value;
                RaisPropertyChanged();
                OnCheckDataIsCheckedChanged?.Invoke(this, value, Parent);
            }
        }

        public object Parent { get; set; }

        /// <summary>
        /// Used to set up a box from state its owner already holds, so the owner is not told of a
        /// change it already has.
        /// </summary>
        public void SetIsCheck(bool isCheck)
        {
            this.isChecked = isCheck;
            RaisPropertyChanged(nameof(this.IsChecked));
        }

        void RaisPropertyChanged([CallerMemberName]string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

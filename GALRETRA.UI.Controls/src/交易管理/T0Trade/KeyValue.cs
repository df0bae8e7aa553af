/*
 * Pairs a keyboard key with an integer value that raises change notification when set, so bindings
 * to Value update; the key itself does not notify.
 */
using GALRETRA.UI.CSS;
using System.Windows.Input;

namespace GALRETRA.UI.Controls.交易管理.T0Trade
{
    public class KeyValue : NotifyPropertyChanged
    {
        private int _value = 0;

        public KeyValue(Key key)
        {
            this.Key = key;
        }

        public Key Key { get; set; }
        public int Value
        {
            get
            {
                return this._value;
            }
            set
            {
                base.Set<int>(ref this._value, value);
            }
        }
    }
}

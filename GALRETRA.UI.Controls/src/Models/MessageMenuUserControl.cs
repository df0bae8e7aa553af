/*
 * Base for menu screens that show a count of unhandled messages. Setting UnDoCount to its current
 * value does nothing; any other value raises PropertyChanged for binding and then
 * MenuMessageChanged with the control and the new count.
 */
using System.ComponentModel;
using System.Windows.Controls;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 带未处理消息数的菜单界面
    /// </summary>
    public abstract class MessageMenuUserControl : UserControl, IMenuMessage
    {
        private int unDoCount;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the control and its new count whenever UnDoCount changes.
        /// </summary>
        public event MenuMessageChangedHandle MenuMessageChanged;

        public int UnDoCount
        {
            get => unDoCount;
            set
            {
                // An unchanged value raises neither event, so listeners only hear about real
                // changes.
                if (unDoCount == value)
                {
                    return;
                }
                unDoCount = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(UnDoCount)));
                MenuMessageChanged?.Invoke(this, value);
            }
        }
    }
}

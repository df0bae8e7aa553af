/*
 * Exposes two string dependency properties, Title and TitleToolTip, on a ContentControl whose look
 * comes from the default style keyed to this type; both default to null and have no change
 * callbacks.
 */
using System.Windows;
using System.Windows.Controls;

namespace GALRETRA.UI.CSS
{
    public class UserConfigItem : ContentControl
    {
        public static readonly DependencyProperty TitleProperty;
        public static readonly DependencyProperty TitleToolTipProperty;

        static UserConfigItem()
        {
            TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(UserConfigItem), new PropertyMetadata(null));
            TitleToolTipProperty = DependencyProperty.Register("TitleToolTip", typeof(string), typeof(UserConfigItem), new PropertyMetadata(null));

            // Without this override the control would pick up the plain ContentControl style
            // rather than its own template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(UserConfigItem), new FrameworkPropertyMetadata(typeof(UserConfigItem)));
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string TitleToolTip
        {
            get { return (string)GetValue(TitleToolTipProperty); }
            set { SetValue(TitleToolTipProperty, value); }
        }
    }
}

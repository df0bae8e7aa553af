/*
 * Attached properties for Selector controls. Setting DoubleClickCommand hooks a shared static
 * handler to PreviewMouseDoubleClick, which executes the command with the selected item when the
 * double click lands inside a DataGridRow or ListBoxItem. EnableDrog is only stored and read here.
 */
using System.Windows;
using System.Windows.Input;

using GALRETRA.UI.Utility;

namespace GALRETRA.UI.CSS
{
    public class SelectorExtend
    {
        public static readonly DependencyProperty EnableDrogProperty = DependencyProperty.RegisterAttached("EnableDrog", typeof (bool), typeof (SelectorExtend), new PropertyMetadata(false));
        public static readonly DependencyProperty DoubleClickCommandProperty = DependencyProperty.RegisterAttached("DoubleClickCommand", typeof (ICommand), typeof (SelectorExtend), new PropertyMetadata(null, OnDoubleClickCommandPropertyChanged));

        public static bool GetEnableDrog(System.Windows.Controls.Primitives.Selector obj)
        {
            return (bool)obj.GetValue(EnableDrogProperty);
        }

        public static void SetEnableDrog(System.Windows.Controls.Primitives.Selector obj, bool value)
        {
            obj.SetValue(EnableDrogProperty, value);
        }

        public static ICommand GetDoubleClickCommand(System.Windows.Controls.Primitives.Selector obj)
        {
            return (ICommand)obj.GetValue(DoubleClickCommandProperty);
        }

        public static void SetDoubleClickCommand(System.Windows.Controls.Primitives.Selector obj, ICommand value)
        {
            obj.SetValue(DoubleClickCommandProperty, value);
        }

        private static void OnDoubleClickCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selector = d as System.Windows.Controls.Primitives.Selector;

            if (selector == null || e.NewValue == null)
                return;

            // Removing before adding keeps a single subscription when the command is set again;
            // the handler is static, so the removal matches. Setting the property to null leaves
            // the handler attached, and it then finds no command and does nothing.
            selector.PreviewMouseDoubleClick -= Selector_MouseDoubleClick;
            selector.PreviewMouseDoubleClick += Selector_MouseDoubleClick;
        }

        private static void Selector_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var ele = e.OriginalSource.As<FrameworkElement>();
            if (!(sender is System.Windows.Controls.Primitives.Selector selector))
                return;
            // Double clicks on headers, scroll bars or empty space have no row or item ancestor
            // and are ignored.
            if (ele.FindParent<System.Windows.Controls.DataGridRow>() == null && ele.FindParent<System.Windows.Controls.ListBoxItem>() == null)
                return;
            // The command parameter is the current SelectedItem; with nothing selected the command
            // is not run.
            if (selector.SelectedItem == null)
                return;
            GetDoubleClickCommand(selector)?.Execute(selector.SelectedItem);
        }
    }
}

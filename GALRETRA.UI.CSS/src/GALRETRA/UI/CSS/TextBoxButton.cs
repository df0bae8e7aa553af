/*
 * Turns a Button into a clear button for its enclosing TextBox. Setting the IsClearButton attached
 * property to true finds the TextBox with FindParent, records the pair in a static map and hooks
 * Click, Loaded and Unloaded. Click empties the mapped TextBox's Text. Unloaded drops the pair and
 * Loaded looks the TextBox up again, so a button that is unloaded and reloaded keeps working.
 * Setting the property to false unhooks all three handlers and removes the pair.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.CSS
{
    public class TextBoxButton
    {
        public static readonly DependencyProperty IsClearButtonProperty = DependencyProperty.RegisterAttached("IsClearButton", typeof(bool), typeof(TextBoxButton), new PropertyMetadata(false, OnIsClearButtonPropertyChanged));

        public static bool GetIsClearButton(System.Windows.Controls.Button obj) {
            return (bool)obj.GetValue( IsClearButtonProperty );
        }

        public static void SetIsClearButton(System.Windows.Controls.Button obj, bool value) {
            obj.SetValue( IsClearButtonProperty, value );
        }

        /// <summary>
        /// Static lookup from button to its TextBox, found when the flag is set and again on
        /// Loaded, dropped on Unloaded; read on each click.
        /// </summary>
        private static readonly Dictionary<Button, TextBox> TextBoxMap = new Dictionary<Button, TextBox>();

        /// <summary>
        /// A click on a button with no map entry does nothing, for example after Unloaded when the
        /// next Loaded lookup found no TextBox.
        /// </summary>
        private static void Button_Click(object sender, RoutedEventArgs e) {
            var button = sender as Button;
            if (button == null)
            {
                return;
            }
            TextBox textbox;
            if (TextBoxMap.TryGetValue( button, out textbox ))
            {
                textbox.Text = String.Empty;
            }
        }

        private static void Button_Loaded(object sender, RoutedEventArgs e) {
            var button = sender as Button;
            // The ContainsKey check keeps Dictionary.Add from throwing while the entry made when
            // the flag was set still exists.
            if (button == null || TextBoxMap.ContainsKey( button ))
            {
                return;
            }
            var textbox = button.FindParent<TextBox>();
            if (textbox != null)
            {
                TextBoxMap.Add( button, textbox );
            }
        }

        private static void Button_Unloaded(object sender, RoutedEventArgs e) {
            var button = sender as Button;
            if (button != null)
            {
                TextBoxMap.Remove( button );
            }
        }

        private static void OnIsClearButtonPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            var button = d as Button;
            if (button == null)
            {
                return;
            }
            bool isClearButton = (bool)e.NewValue;
            if (isClearButton)
            {
                // The TextBox is looked up when the flag turns true; if none is found yet, no
                // handler is attached.
                var textbox = button.FindParent<TextBox>();
                if (textbox == null)
                {
                    return;
                }
                if (!TextBoxMap.ContainsKey( button ))
                {
                    TextBoxMap.Add( button, textbox );
                }
                // Removing each handler before adding it keeps exactly one subscription when the
                // flag is set to true again.
                button.Click -= Button_Click;
                button.Click += Button_Click;
                button.Loaded -= Button_Loaded;
                button.Loaded += Button_Loaded;
                button.Unloaded -= Button_Unloaded;
                button.Unloaded += Button_Unloaded;
            } else
            {
                // Removing a handler that was never added has no effect, so this branch causes no
                // error on a button whose earlier lookup failed and got no handlers.
                button.Click -= Button_Click;
                button.Loaded -= Button_Loaded;
                button.Unloaded -= Button_Unloaded;
                TextBoxMap.Remove( button );
            }
        }
    }
}

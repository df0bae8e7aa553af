/*
 * Holds shared view helpers. A Json.NET converter stores Type values by full name. A comparer
 * ranks rectangles by the sum of position and size. An abstract SwitchView base, once loaded,
 * wraps its content in a Grid and lays a dimmed shortcut-key label over it. TryShow and TryClose
 * toggle that label, and setting KeyModel raises OnKeyModelChanged.
 */
using GALRETRA.UI.Controls.Component;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace GALRETRA.UI.Controls.Component.ViewUtils
{
    public class JsonTypeConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(Type);
        }

        /// <summary>
        /// Looks the name up only in the assembly that contains this converter. A type defined
        /// elsewhere comes back as null from Assembly.GetType.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var v = reader.Value.ToString();

            return Assembly.GetAssembly(this.GetType()).GetType(v);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var v = value as Type;
            if (v != null)
            {
                writer.WriteValue(v.FullName);
            }
        }
    }

    public class RectComparable : IComparable
    {
        public RectComparable(Rect rect)
        {
            Rect = rect;
        }

        public Rect Rect { get; }

        /// <summary>
        /// Sorts larger X+Y+Width+Height sums first. With this sum 10 and the other sum 25, the
        /// result is 15, so this rectangle sorts after the other. The cast truncates, so sums less
        /// than 1 apart compare as equal. Any other object gives int.MaxValue.
        /// </summary>
        public int CompareTo(object obj)
        {
            var data = obj as RectComparable;
            if (data != null)
            {
                return (int)((data.Rect.X + data.Rect.Y + data.Rect.Width + data.Rect.Height) - (this.Rect.X + this.Rect.Y + this.Rect.Width + this.Rect.Height));
            }
            return int.MaxValue;
        }

    }

    public abstract class SwitchView : View, ISwitchView
    {
        public abstract string ViewName { get; }

        public event Action<SwitchView, KeyModel> OnKeyModelChanged;

       
        UIElement content = null;
        private Grid grid = null;
        private Border border = null;
        private TextBlock textBlock = null;
        public SwitchView()
        {
            textBlock = new TextBlock()
            {
                Foreground = Brushes.White,
                FontSize = 25,
                FontWeight = FontWeights.Bold,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Center
            };
            // Brushes.Black is frozen, so it is cloned before its opacity is changed.
            var brush = Brushes.Black.Clone();
            brush.Opacity = 0.7;
            border = new Border()
            {
                Background = brush,
                Child = textBlock,
                Visibility = Visibility.Hidden
            };
            this.Loaded +=SwitchView_Loaded; 
        }

        private KeyModel keyModel;

        public KeyModel KeyModel
        {
            get { return keyModel; }
            // Raises OnKeyModelChanged on every assignment, including when the same value is set
            // again.
            set
            {
                keyModel = value;
                OnKeyModelChanged?.Invoke(this,value);
            }
        }

        public override string ToString()
        {
            if(this.KeyModel == null)
            {
                return this.ViewName;
            }
            return this.ViewName + "(" + this.KeyModel.ToString() + ")";
        }

        public void TryClose()
        {
            border.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// A key always creates a Ctrl+key model and shows it on the overlay. Null hides the
        /// overlay and leaves KeyModel unchanged.
        /// </summary>
        public void TryShow(Key? key = null)
        {
            if (key != null)
            {
                this.KeyModel = new KeyModel(key.GetValueOrDefault(), ModifierKeys.Control);
                border.Visibility = Visibility.Visible;
                textBlock.Text = this.KeyModel.ToString();
            }
            else
            {
                border.Visibility = Visibility.Hidden;
            }

        }
        /// <summary>
        /// Unsubscribes itself and checks content and grid, so the original content is wrapped only
        /// once. The overlay is added after the content, so it draws on top.
        /// </summary>
        private void SwitchView_Loaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= SwitchView_Loaded;
            if (content == null && this.grid == null)
            {
                this.content = this.Content.As<UIElement>();
                this.grid = new Grid();
                this.Content = grid;
                this.grid.Children.Add(this.content);
            }
            if (!this.grid.Children.Contains(border))
            {
                this.grid.Children.Add(border);
            }
        }
    }
}

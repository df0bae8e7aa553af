/*
 * Extends RadioButton with image, geometry icon, text and text-wrapping dependency properties, and
 * points its default style key at its own type so the default style looked up is keyed by
 * NavRadioButton rather than RadioButton. The properties store values only; how they are shown
 * depends on that style.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace GALRETRA.UI.CSS
{
	public class NavRadioButton : RadioButton
	{
		public static readonly DependencyProperty HoverImageProperty;
		public static readonly DependencyProperty IconProperty;

		public static readonly DependencyProperty NormalImageProperty;
		public static readonly DependencyProperty TextProperty;

		public static readonly DependencyProperty TextWrappingProperty;

		public ImageSource HoverImage
		{
			get { return (ImageSource) GetValue(HoverImageProperty); }
			set { SetValue(HoverImageProperty, value); }
		}

		public Geometry Icon
		{
			get { return (Geometry) GetValue(IconProperty); }
			set { SetValue(IconProperty, value); }
		}

		public ImageSource NormalImage
		{
			get { return (ImageSource) GetValue(NormalImageProperty); }
			set { SetValue(NormalImageProperty, value); }
		}

		public string Text
		{
			get { return (string) GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		public TextWrapping TextWrapping
		{
			get { return (TextWrapping) GetValue(TextWrappingProperty); }
			set { SetValue(TextWrappingProperty, value); }
		}
		/// <summary>
		/// The static constructor registers every property before any instance exists, as the
		/// static readonly fields require.
		/// </summary>
		static NavRadioButton()
		{
		    HoverImageProperty = DependencyProperty.Register("HoverImage", typeof (ImageSource),
		        typeof (NavRadioButton), new PropertyMetadata(null));
		    IconProperty = DependencyProperty.Register("Icon", typeof (Geometry),
		        typeof (NavRadioButton), new PropertyMetadata(null));
		    NormalImageProperty = DependencyProperty.Register("NormalImage", typeof (ImageSource),
		        typeof (NavRadioButton), new PropertyMetadata(null));
		    // Text defaults to an empty string rather than null.
		    TextProperty = DependencyProperty.Register("Text", typeof (string),
		        typeof (NavRadioButton), new PropertyMetadata(""));
		    TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof (TextWrapping),
		        typeof (NavRadioButton), new PropertyMetadata(TextWrapping.NoWrap));
		    // Without this override the control would take RadioButton's default style and ignore
		    // the properties declared here.
		    DefaultStyleKeyProperty.OverrideMetadata(typeof (NavRadioButton),
		        new FrameworkPropertyMetadata(typeof (NavRadioButton)));
		}
	}
}

/*
 * WPF helpers that are mostly independent of each other. They parse comma-separated attribute
 * strings into arrays, tile windows over a screen and capture it, build a TextBlock with
 * bracket-colored text, record key presses in a TextBox, switch theme resource dictionaries,
 * listen to a bound property, look up visual state groups, and keep water-wave objects per bitmap.
 * ScreenHelper reads SplitScreenAttribute, and ThemeManager reads ThemeAttribute from enum values.
 */
namespace GALRETRA.UI.CSS.Utilitys
{
	using GALRETRA.UI.CSS.Controls;
	using GALRETRA.UI.Utility;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.IO;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using System.Windows.Interop;
	using System.Windows.Markup;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;
	using System.Windows.Threading;

	using Forms = System.Windows.Forms;

	/// <summary>
	/// Turns a string such as "1,2,3" into a T[] by converting each comma-separated piece. The
	/// pieces are not trimmed, and any non-string value gives null.
	/// </summary>
	public class ArrayTypeConverter<T> : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
				return true;
			return base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string s = value as string;
			if (s != null)
			{
				return s.Split(',').Select(i => ObjectHelpers.ConvertType<T>(i)).ToArray();
			}

			return null;
		}
	}
	public class ScreenHelper
	{
		private const double DpiPercent = 96.0;

		public static List<TWindow> DisplayToScreen<TWindow>(SplitScreen splitScreen, Forms.Screen screen) where TWindow : Window, new()
		{
			var meta = splitScreen.GetAttribute<SplitScreenAttribute>();
			return DisplayToScreen<TWindow>(screen, meta.Columns, meta.Rows);
		}

		/// <summary>
		/// The pixel working area is turned into device-independent units and cut into a grid, row
		/// by row. At 144 DPI the scale is 1.5, so 1920x1040 px with 2x2 cells gives 640x346.67 per
		/// window, and i=3 is column 1, row 1. Each window is shown as soon as it is created.
		/// </summary>
		public static List<TWindow> DisplayToScreen<TWindow>(Forms.Screen screen, int columns, int rows) where TWindow : Window, new()
		{
			var windows = new List<TWindow>();
			var dpi = GetDpi();
			var width = screen.WorkingArea.Width / dpi.X / columns;
			var height = screen.WorkingArea.Height / dpi.Y / rows;
			var total = columns * rows;
			for (var i = 0; i < total; i++)
			{
				var x = i % columns;
				var y = i / columns;
				var rect = new Rect(width * x, height * y, width, height);
				var window = new TWindow
				{
					Left = rect.X + screen.WorkingArea.X / dpi.X,
					Top = rect.Y + screen.WorkingArea.Y / dpi.Y,
					Width = rect.Width,
					Height = rect.Height,
					WindowStartupLocation = WindowStartupLocation.Manual,
					WindowStyle = WindowStyle.SingleBorderWindow,
				};
				windows.Add(window);
				window.Show();
			}
			return windows;
		}

		public static ImageSource GetScreenImage(Forms.Screen screen)
		{
			var map = new System.Drawing.Bitmap(screen.Bounds.Width, screen.Bounds.Height);
			var graphics = System.Drawing.Graphics.FromImage(map);
			graphics.CopyFromScreen(screen.Bounds.Location, default, screen.Bounds.Size);
			return BitmapToBitmapImage(map);
		}

		/// <summary>
		/// The image is saved to PNG in memory and decoded. OnLoad reads the stream during EndInit
		/// so it can be disposed, and Freeze lets other threads use the image. The source bitmap is
		/// disposed here.
		/// </summary>
		private static BitmapImage BitmapToBitmapImage(System.Drawing.Image bitmap)
		{
			using (var memory = new MemoryStream())
			{
				bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Png);
				memory.Position = 0;
				var bitmapImage = new BitmapImage();
				bitmapImage.BeginInit();
				bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
				bitmapImage.StreamSource = memory;
				bitmapImage.EndInit();
				bitmapImage.Freeze();
				bitmap.Dispose();
				return bitmapImage;
			}
		}

		/// <summary>
		/// Returns the scale factor relative to 96 DPI, for example 120 DPI gives 1.25. It uses the
		/// main window's handle when there is one, or the desktop otherwise.
		/// </summary>
		private static Point GetDpi()
		{
			if (Application.Current.MainWindow == null)
			{
				// With no main window the scale is read from the desktop instead.
				using (var desktop = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
				{
					return new Point(desktop.DpiX / DpiPercent, desktop.DpiY / DpiPercent);
				}
			}
			var interopHelper = new WindowInteropHelper(Application.Current.MainWindow);
			using (var g = System.Drawing.Graphics.FromHwnd(interopHelper.Handle))
			{
				var x = g.DpiX / DpiPercent;
				var y = g.DpiY / DpiPercent;
				return new Point(x, y);
			}
		}
	}
	public class SplitScreenAttribute : Attribute
	{
		public SplitScreenAttribute(int columns, int rows)
		{
			Columns = columns;
			Rows = rows;
		}

		public int Columns { get; }

		public int Rows { get; }
	}
	public class TextBlockHelper
	{
		private static readonly BrushConverter BrushConverter = new BrushConverter();

		private static Brush brush;

		/// <summary>
		/// The default highlight brush is created on first use and then reused.
		/// </summary>
		private static Brush Brush
		{
			get
			{
				var brushConverter = new BrushConverter();

				if (brush == null)
				{
					brush = (Brush)brushConverter.ConvertFromString("#FF31A8FF");
				}
				return brush;
			}
		}

		/// <summary>
		/// Builds one Run per character, so a character's index in the message is also its index in
		/// runs. The text inside each [..] is colored, and "[color|text]" uses the part before '|'
		/// as the brush, keeping the default if it fails to parse. For "a[Red|b]", skipOffsets
		/// becomes {3,4,5,6}; these are 1-based positions, matched against i below, which drops
		/// "Red|" and leaves "a" plus a colored "b".
		/// </summary>
		public static TextBlock CreateHighLightTextBlock(string message)
		{
			message = message.Replace("\n", "");
			var pattern = @"\[[^\]]*\]";
			var matches = System.Text.RegularExpressions.Regex.Matches(message, pattern);
			var textBlock = new TextBlock()
			{
				FontSize = 16,
				TextWrapping = TextWrapping.Wrap,
				Foreground = Brushes.White
			};

			List<int> skipOffsets = new List<int>();
			List<Run> runs = message.Where(item => item != '\n').Select(item => item == '\r' ? new Run("\r\n") : new Run(item.ToString())).ToList();

			foreach (System.Text.RegularExpressions.Match bracketMatch in matches)
			{
				Brush b = Brush;
				var bracketText = bracketMatch.ToString();
				var arr = bracketText.Split('|');
				if (arr.Length > 1)
				{
					try
					{
						b = (Brush)BrushConverter.ConvertFromString(arr[0].Replace("[", ""));
						for (int i = 1; i < bracketText.Length + 1; i++)
						{
							if (bracketText[i - 1] == '|')
								break;
							skipOffsets.Add(bracketMatch.Index + i + 1);
						}
					}
					catch { };
				}
				for (int i = bracketMatch.Index + 1; i < bracketMatch.Index + bracketMatch.Length - 1; i++)
				{
					runs[i].Foreground = b;
				}
			}
			// Walks backwards so that removing a run does not shift the positions still to be
			// checked. Every "[" or "]" run is dropped, wherever it appears.
			for (int i = runs.Count; i > 0; i--)
			{
				Run x = runs[i - 1];
				if (x.Text == "[" || x.Text == "]" || skipOffsets.Contains(i))
					runs.Remove(x);
			}
			textBlock.Inlines.AddRange(runs);

			return textBlock;
		}
	}
	public class TextBoxUtil
	{
		public static readonly DependencyProperty KeyToKeyStringProperty = DependencyProperty.RegisterAttached("KeyToKeyString", typeof(bool), typeof(TextBoxUtil), new PropertyMetadata(false, OnKeyToKeyStringChanged));

		public static bool GetKeyToKeyString(System.Windows.Controls.TextBox obj)
		{
			return (bool)obj.GetValue(KeyToKeyStringProperty);
		}

		public static void SetKeyToKeyString(System.Windows.Controls.TextBox obj, bool value)
		{
			obj.SetValue(KeyToKeyStringProperty, value);
		}

		/// <summary>
		/// Enabling subscribes the key handler, and disabling removes it, because delegates for the
		/// same static method compare equal.
		/// </summary>
		private static void OnKeyToKeyStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (!(d is System.Windows.Controls.TextBox textbox))
				return;
			if ((bool)e.NewValue)
			{
				textbox.KeyUp += new System.Windows.Input.KeyEventHandler(TextBox_KeyUp);
				textbox.ToolTip = "Backspce键清空";
			}
			else
			{
				textbox.KeyUp -= new System.Windows.Input.KeyEventHandler(TextBox_KeyUp);
			}
		}

		private static void TextBox_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// With Alt held, WPF reports Key.System and puts the real key in SystemKey.
			var key = e.Key == System.Windows.Input.Key.System ? e.SystemKey : e.Key;
			if (!(sender is System.Windows.Controls.TextBox textbox))
				return;
			//Shift/Ctrl/Alt
			if (key >= System.Windows.Input.Key.LeftShift && key <= System.Windows.Input.Key.RightAlt)
				return;
			if (key == System.Windows.Input.Key.Back)
			{
				textbox.Text = string.Empty;
			}
			else
			{
				// Key.Next and Key.PageDown share one value, so the name is fixed as "PageDown".
				// Modifiers print as a flags list, for example "Control, Shift+S".
				string keystr = key == System.Windows.Input.Key.Next ? "PageDown" : key.ToString();
				textbox.Text = e.KeyboardDevice.Modifiers != System.Windows.Input.ModifierKeys.None ? $"{e.KeyboardDevice.Modifiers}+{keystr}" : keystr;
			}
		}
	}
	public class ThemeAttribute : Attribute
	{
		public ThemeAttribute(string name, string resourceName, string imagePath)
		{
			Name = name;
			ResourceName = resourceName;
			ImagePath = imagePath;
		}

		public string ImagePath { get; set; }

		public string Name { get; set; }

		public string ResourceName { get; set; }
	}
	/// <summary>
	/// Singleton that swaps the application's theme and icon resource dictionaries. The constructor
	/// takes the current pair from the first two entries inside the first merged dictionary. It
	/// builds one dictionary per ThemeKind from its ThemeAttribute, so ResourceName "X" maps to
	/// Themes/Global/X.xaml. It then applies the kind saved under "ThemeKind", with Dark as the
	/// default.
	/// </summary>
	public class ThemeManager : BaseViewModel
	{
		private static readonly object syncObject = new object();

		private static ThemeManager instance;

		private readonly Dictionary<ThemeKind, ResourceDictionary> KeyValuePairs;

		private ResourceDictionary currentIconResourceDictionary;

		private ResourceDictionary currentThemeResourceDictionary;

		private ThemeKind selectedTheme;

		private Dictionary<ThemeKind, ThemeAttribute> themeList = new Dictionary<ThemeKind, ThemeAttribute>();

		private ThemeManager()
		{
			currentThemeResourceDictionary = Application.Current.Resources.MergedDictionaries[0].MergedDictionaries[0];
			currentIconResourceDictionary = Application.Current.Resources.MergedDictionaries[0].MergedDictionaries[1];
			KeyValuePairs = new Dictionary<ThemeKind, ResourceDictionary>();
			var temp = new Dictionary<ThemeKind, ThemeAttribute>();
			foreach (ThemeKind item in Enum.GetValues(typeof(ThemeKind)))
			{
				var attr = item.GetAttribute<ThemeAttribute>();
				var dict = new ResourceDictionary { Source = new Uri($"/GALRETRA.UI.CSS;component/Themes/Global/{attr.ResourceName}.xaml", UriKind.Relative) };
				KeyValuePairs.Add(item, dict);
				temp.Add(item, attr);
			}

			ThemeList = temp;
			if (ThemeList != null && ThemeList.Count > 0)
			{
				SelectedTheme = ConfigManagerHelper.GetValue<ThemeKind>("ThemeKind", ThemeKind.Dark);
			}
		}

		public event ThemeChangedHandler ThemeChanged;

		public static ThemeManager Instance
		{
			get
			{
				// Double-checked locking, so the lock is taken only while the instance is missing.
				if (instance != null)
				{
					return instance;
				}
				lock (syncObject)
				{
					if (instance == null)
					{
						instance = new ThemeManager();
					}
				}
				return instance;
			}
		}

		public ThemeKind CurrentThemeKind { get; private set; }

		public ThemeKind SelectedTheme
		{
			get => selectedTheme;
			// Applies the theme on every set, even when the value has not changed.
			set
			{
				selectedTheme = value;
				SetTheme(value);
			}
		}

		public Dictionary<ThemeKind, ThemeAttribute> ThemeList
		{
			get => themeList;
			set
			{
				themeList = value;
				RaisePropertyChanged(nameof(ThemeList), false);
			}
		}

		public ResourceDictionary this[ThemeKind themeKind]
		{
			get
			{
				if (KeyValuePairs.TryGetValue(themeKind, out ResourceDictionary value))
				{
					return value;
				}
				return null;
			}
		}

		/// <summary>
		/// Removes the current theme and icon dictionaries from the application's top-level merged
		/// dictionaries and appends the new ones. A new icon dictionary is created each time.
		/// ThemeChanged fires whenever a current theme dictionary exists, and CurrentThemeKind is
		/// updated in every case.
		/// </summary>
		public void SetTheme(ThemeKind themeKind)
		{
			if (currentThemeResourceDictionary != null)
			{
				if (!this[themeKind].Equals(null))
				{
					Application.Current.Resources.MergedDictionaries.Remove(currentThemeResourceDictionary);
					Application.Current.Resources.MergedDictionaries.Remove(currentIconResourceDictionary);
					currentThemeResourceDictionary = this[themeKind];
					currentIconResourceDictionary = new ResourceDictionary
					{
						Source = new Uri("GALRETRA.UI.CSS;component/Themes/Icons/imagehx.xaml", UriKind.Relative)
					};
					Application.Current.Resources.MergedDictionaries.Add(currentThemeResourceDictionary);
					Application.Current.Resources.MergedDictionaries.Add(currentIconResourceDictionary);
				}
				ThemeChanged?.Invoke(this, themeKind);
			}
			CurrentThemeKind = themeKind;
		}
	}

	public class PropertyListenner
	{
		public PropertyListenner(System.Windows.Data.BindingBase binding, FrameworkElement associatedObject)
		{
			Binding = binding;
			AssociatedObject = associatedObject;
		}

		public event EventHandler PropertyChanged;

		public FrameworkElement AssociatedObject { get; }

		public System.Windows.Data.BindingBase Binding { get; }

		/// <summary>
		/// Reads the binding's Path string by reflection and looks it up as a property of the
		/// DataContext, so only a single property name resolves. The handlers attached to
		/// PropertyChanged at call time are the ones subscribed, so they must be added before
		/// calling Listen.
		/// </summary>
		protected void Listen()
		{
			if (Binding == null || AssociatedObject.DataContext == null)
				return;
			string pathString = ((PropertyPath)Binding.GetType().GetProperty("Path").FastGetValue(Binding)).Path;
			if (PropertyChanged != null)
				TypeDescriptor.GetProperties(AssociatedObject.DataContext).Find(pathString, false).AddValueChanged(AssociatedObject.DataContext, PropertyChanged);
		}
	}
	public static class VisualStates
	{
		public static FrameworkElement GetImplementationRoot(this DependencyObject dependencyObject)
		{
			// A control template has one root child; any other child count gives null.
			if (1 != VisualTreeHelper.GetChildrenCount(dependencyObject))
				return null;
			return VisualTreeHelper.GetChild(dependencyObject, 0) as FrameworkElement;
		}

		public static VisualStateGroup TryGetVisualStateGroup(this DependencyObject dependencyObject, string groupName)
		{
			FrameworkElement root = dependencyObject.GetImplementationRoot();
			if (root == null)
				return null;
			System.Collections.IList collection = VisualStateManager.GetVisualStateGroups(root);
			if (collection == null)
				throw new InvalidOperationException();

			// The name match is ordinal and case-sensitive. Null means that no group has that
			// name.
			return collection.OfType<VisualStateGroup>().FirstOrDefault(group => string.CompareOrdinal(groupName, group.Name) == 0
			                                                                     );
		}
	}
	public static class ImageWaterWave
	{
		/// <summary>
		/// Keyed by bitmap reference, so each bitmap gets one WaterWave.
		/// </summary>
		private static readonly Dictionary<System.Drawing.Bitmap, WaterWave> WaterWaveMap = new Dictionary<System.Drawing.Bitmap, WaterWave>();

		public static void Start(this System.Drawing.Bitmap bitmap)
		{
			// Calling Start again on the same bitmap does nothing; the WaterWave is constructed
			// only the first time.
			if (!WaterWaveMap.ContainsKey(bitmap))
			{
				WaterWaveMap.Add(bitmap, new WaterWave(bitmap));
			}
		}
	}
}

/*
 * Window built on WindowBase with its own default style key, shown in the taskbar, exposing
 * BottomBar and LeftBar as bindable content for its template to place.
 */
using System.ComponentModel;
using System.Windows;

namespace GALRETRA.UI.CSS
{
	public class ShellWindow : WindowBase
	{
		public static readonly DependencyProperty BottomBarProperty = DependencyProperty.Register("BottomBar", typeof(object), typeof(ShellWindow), new PropertyMetadata(null));

		public static readonly DependencyProperty LeftBarProperty = DependencyProperty.Register("LeftBar", typeof(object), typeof(ShellWindow), new PropertyMetadata(null));

		static ShellWindow()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ShellWindow), new FrameworkPropertyMetadata(typeof(ShellWindow)));
		}

		public ShellWindow()
		{
			ShowInTaskbar = true;
		}

		[Bindable(true)]
		[Description("底部栏")]
		[Category("外观")]
		public object BottomBar
		{
			get => this.GetValue(BottomBarProperty);
			set => this.SetValue(BottomBarProperty, value);
		}

		[Bindable(true)]
		[Description("左边栏")]
		[Category("外观")]
		public object LeftBar
		{
			get => this.GetValue(LeftBarProperty);
			set => this.SetValue(LeftBarProperty, value);
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// A handler is added on each template application; once the window loads it sets
			// WindowStyle to SingleBorderWindow, replacing any style set before loading.
			this.Loaded += (sender, e) =>
			{
				this.WindowStyle = WindowStyle.SingleBorderWindow;
			};
		}

		protected T GetChildControl<T>(string controlName) where T : DependencyObject => this.GetTemplateChild(controlName) as T;
	}
}

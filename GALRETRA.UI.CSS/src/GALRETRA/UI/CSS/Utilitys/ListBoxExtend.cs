/*
 * Attached properties for list controls. IsRaisePreviewMouseWheel hooks the inner ScrollViewer so
 * that the mouse wheel passes on to an enclosing Selector or DataGrid once the list is at its top
 * or bottom. UpDownKey makes Up and Down change the selection with wrap-around.
 */
namespace GALRETRA.UI.CSS.Utilitys
{
	using GALRETRA.UI.Utility;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;

	public class ListBoxExtend
	{
		/// <summary>
		/// Meant for a Control. The hook is made on the ScrollViewer found in its visual tree.
		/// </summary>
		public static readonly DependencyProperty IsRaisePreviewMouseWheelProperty =
		   DependencyProperty.RegisterAttached("IsRaisePreviewMouseWheel", typeof(bool), typeof(ListBoxExtend),
		       new PropertyMetadata(false, OnIsRaisePreviewMouseWheelPropertyChanged));

		#region 上下选择

		/// <summary>
		/// Only setting it to true subscribes the key handler.
		/// </summary>
		public static readonly DependencyProperty UpDownKeyProperty =
			DependencyProperty.RegisterAttached("UpDownKey", typeof(bool), typeof(ListBoxExtend),
				new PropertyMetadata(false, OnUpDownKeyPropertyChanged));

		#endregion 上下选择

		public static bool GetIsRaisePreviewMouseWheel(DependencyObject obj)
		{
			return (bool)obj.GetValue(IsRaisePreviewMouseWheelProperty);
		}

		public static bool GetUpDownKey(DependencyObject obj)
		{
			return (bool)obj.GetValue(UpDownKeyProperty);
		}

		public static void SetIsRaisePreviewMouseWheel(DependencyObject obj, bool value)
		{
			obj.SetValue(IsRaisePreviewMouseWheelProperty, value);
		}

		public static void SetUpDownKey(DependencyObject obj, bool value)
		{
			obj.SetValue(UpDownKeyProperty, value);
		}

		/// <summary>
		/// Selection wraps around. With 3 items, Up at index 0 goes to 2 and Down at index 2 goes
		/// to 0. With no selection (-1), Up picks the last item and Down picks the first.
		/// </summary>
		private static void Listbox_KeyDown(object sender, KeyEventArgs e)
		{
			var listbox = (Selector)sender;
			if (e.Key == Key.Up)
			{
				if (listbox.SelectedIndex > 0)
				{
					listbox.SelectedIndex -= 1;
				}
				else
				{
					listbox.SelectedIndex = listbox.Items.Count - 1;
				}
			}
			if (e.Key == Key.Down)
			{
				if (listbox.SelectedIndex < listbox.Items.Count - 1)
				{
					listbox.SelectedIndex += 1;
				}
				else
				{
					listbox.SelectedIndex = 0;
				}
			}
		}

		private static void OnIsRaisePreviewMouseWheelPropertyChanged(DependencyObject d,
		DependencyPropertyChangedEventArgs e)
		{
			if (!(d is Control uiElement))
				return;
			// Removing before adding keeps one subscription, so calling this again on each Loaded
			// does no harm.
			void action()
			{
				var scrollView = uiElement.FindVisualChild<ScrollViewer>();
				if (scrollView == null)
					return;
				scrollView.PreviewMouseWheel -= Scr_PreviewMouseWheel;
				if ((bool)e.NewValue)
				{
					scrollView.PreviewMouseWheel += Scr_PreviewMouseWheel;
				}
			}

			// The ScrollViewer exists only once the template has built the visual tree, so the
			// search waits for Loaded when needed.
			if (uiElement.IsLoaded)
				action();
			else
			{
				uiElement.Loaded += (sender, e1) =>
				{
					action();
				};
			}
		}

		private static void OnUpDownKeyPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (!(bool)e.NewValue)
				return;
			var listbox = (Selector)d;
			// Removing the handler before adding it keeps repeated true values from subscribing it
			// twice.
			listbox.KeyDown -= new KeyEventHandler(Listbox_KeyDown);
			listbox.KeyDown += new KeyEventHandler(Listbox_KeyDown);
		}

		/// <summary>
		/// 滚动到顶部或底部时让上层列表滚动
		/// </summary>
		private static void Scr_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
		{
			var sv = (ScrollViewer)sender;
			var parentList = sv.FindParent<Selector>();
			var datagrid = sv.FindParent<DataGrid>();
			// The wheel is forwarded only when it pushes past the top or bottom edge, so an inner
			// list at its limit lets the outer Selector or DataGrid scroll.
			if ((sv.VerticalOffset >= sv.ScrollableHeight - 0f && e.Delta < 0) || (sv.VerticalOffset <= 0f && e.Delta > 0))
			{
				// A fresh args object is raised as a bubbling MouseWheel on the parents, because
				// the original is the inner ScrollViewer's PreviewMouseWheel.
				MouseWheelEventArgs forward = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
				forward.RoutedEvent = UIElement.MouseWheelEvent;
				forward.Source = sender;
				parentList?.RaiseEvent(forward);
				datagrid?.RaiseEvent(forward);
			}
		}
	}
}

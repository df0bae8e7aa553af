/*
 * A TextBox behavior that opens one shared suggestion popup when the character before the caret is
 * a key of TipsMap, or on Ctrl+J when TipsMap has an empty-string key, and writes the chosen
 * suggestion back into the text. PreviewKeyDown passes keys to the popup first, and KeyUp then
 * decides whether to show or filter the list. The popup raises OnSelectedTip to every attached
 * instance, and each one checks the target before editing its own text. Focus gain schedules a
 * delayed show, and focus loss closes the popup only if this instance owns it.
 */
namespace GALRETRA.UI.CSS.Utilitys
{
	using GALRETRA.UI.CSS.Controls;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Input;
	using System.Windows.Interactivity;
	using System.Windows.Threading;

	public class Intelligent : Behavior<TextBox>
	{
		/// <summary>
		/// Maps a trigger string to a factory for suggestions. The factory is called on every show,
		/// so the list is rebuilt each time. While the map is null, TryShow returns early and
		/// nothing opens.
		/// </summary>
		public static readonly DependencyProperty TipsMapProperty = DependencyProperty.Register(
			"TipsMap",
			typeof(IDictionary<string, Func<IEnumerable<string>>>),
			typeof(Intelligent),
			new PropertyMetadata(null));

		//代表当前智能提醒操作失去控制，可能有多个智能提醒，使得本来退出的还会触发弹出逻辑，此处解决当前智能提醒失去智能提醒弹出控制时
		//可以解决下个控件弹出智能提醒后的行为
		internal static object UnEnableNextFocusOjbec;

		/// <summary>
		/// Static, so every attached TextBox shares one popup and at most one suggestion list is
		/// shown at a time.
		/// </summary>
		private static readonly IntelligentPopup popup = new IntelligentPopup();

		/// <summary>
		/// Set by every subscribed instance when a tip is chosen, so each one skips its next KeyUp
		/// instead of reopening the list at once.
		/// </summary>
		private bool isSettingTip;

		/// <summary>
		/// Screen position under the caret, updated in ShowTips just before the popup is shown.
		/// </summary>
		public Point TipPoint { get; private set; }

		public IDictionary<string, Func<IEnumerable<string>>> TipsMap
		{
			get => (IDictionary<string, Func<IEnumerable<string>>>)GetValue(TipsMapProperty);
			set => SetValue(TipsMapProperty, value);
		}

		protected override void OnAttached()
		{
			base.OnAttached();
			// Removing the handlers before adding them keeps a second attach from subscribing
			// twice.
			AssociatedObject.PreviewKeyDown -= AssociatedObject_KeyDown;
			AssociatedObject.KeyUp -= AssociatedObject_KeyUp;
			AssociatedObject.GotFocus -= AssociatedObject_GotFocus;
			AssociatedObject.LostFocus -= AssociatedObject_LostFocus;
			AssociatedObject.TextChanged -= AssociatedObject_TextChanged;
			popup.OnSelectedTip -= Popup_OnSelectedTip;
			AssociatedObject.PreviewKeyDown += AssociatedObject_KeyDown;
			AssociatedObject.KeyUp += AssociatedObject_KeyUp;
			AssociatedObject.GotFocus += AssociatedObject_GotFocus;
			AssociatedObject.LostFocus += AssociatedObject_LostFocus;
			AssociatedObject.TextChanged += AssociatedObject_TextChanged;
			popup.OnSelectedTip += Popup_OnSelectedTip;
			AssociatedObject.ToolTip = "Ctrl + J 唤起智能提醒";
		}

		protected override void OnDetaching()
		{
			AssociatedObject.PreviewKeyDown -= AssociatedObject_KeyDown;
			AssociatedObject.KeyUp -= AssociatedObject_KeyUp;
			AssociatedObject.GotFocus -= AssociatedObject_GotFocus;
			AssociatedObject.LostFocus -= AssociatedObject_LostFocus;
			AssociatedObject.TextChanged -= AssociatedObject_TextChanged;
			popup.OnSelectedTip -= Popup_OnSelectedTip;
		}

		private void AssociatedObject_GotFocus(object sender, RoutedEventArgs e)
		{
			//等待500毫秒由于需要控件的渲染外还需要特殊处理Canvas(BlockWindow)的渲染
			Task.Run(() =>
			{
				Thread.Sleep(500);
				// TryShow reads and changes the TextBox, so it goes back to the UI thread. With no
				// key arguments, the Ctrl+J path cannot be taken.
				Dispatcher.Invoke(() => TryShow());
			});
		}

		private void AssociatedObject_KeyDown(object sender, KeyEventArgs e)
		{
			// PreviewKeyDown tunnels, so the popup sees the key before the TextBox handles it.
			popup.KeyDown(e);
		}

		private void AssociatedObject_KeyUp(object sender, KeyEventArgs e)
		{
			if (isSettingTip)
			{
				isSettingTip = false;
				return;
			}
			TryShow(e);
		}

		private void AssociatedObject_LostFocus(object sender, RoutedEventArgs e)
		{
			if (popup.CurrentIntelligent == this && popup.IsOpen)
				popup.IsOpen = false;
		}

		private void AssociatedObject_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Setting Text moves the caret, so the old position is put back. Only one kind of
			// bracket is replaced per call, but setting Text raises TextChanged again. For
			// example, in "a（b）" the nested call then replaces "）".
			int index = AssociatedObject.SelectionStart;
			if (AssociatedObject.Text.Contains("（"))
			{
				AssociatedObject.Text = AssociatedObject.Text.Replace("（", "(");
				AssociatedObject.SelectionStart = index;
			}
			else if (AssociatedObject.Text.Contains("）"))
			{
				AssociatedObject.Text = AssociatedObject.Text.Replace("）", ")");
				AssociatedObject.SelectionStart = index;
			}
		}

		/// <summary>
		/// The text to replace depends on the character before the caret. If it is not a key, the
		/// typed fragment after the last '.' is removed; for "obj.Na" with the caret at 6 that is
		/// index 3 and len 2, so the tip goes in at 4. After a ".", the old member name after the
		/// caret is removed up to the next character that starts a key. Then any selection is
		/// replaced by the tip, and the caret ends after it.
		/// </summary>
		private void Popup_OnSelectedTip(Intelligent target, string tip)
		{
			isSettingTip = true;
			if (target != this)
				return;
			// Captured before any edit, because setting Text below moves SelectionStart.
			int offset = AssociatedObject.SelectionStart;
			int tipStartOffset = AssociatedObject.SelectionStart - 1;
			int length = AssociatedObject.SelectionLength;
			int len = 0;
			if (tipStartOffset < 0)
				tipStartOffset = 0;
			string chartag = string.Empty;
			if (AssociatedObject.Text.Length > 0)
				chartag = AssociatedObject.Text[tipStartOffset].ToString();
			if (!TipsMap.ContainsKey(chartag))
			{
				// If there is no '.', index is -1 and the whole prefix before the caret is
				// removed.
				int index = AssociatedObject.Text.Substring(0, Math.Max(AssociatedObject.SelectionStart - 1, 0)).LastIndexOf('.');
				len = AssociatedObject.SelectionStart - index - 1;
				AssociatedObject.Text = AssociatedObject.Text.Remove(index + 1, AssociatedObject.SelectionStart - index - 1);
			}
			else if (chartag == ".")
			{
				var oldMemberName = AssociatedObject.Text.Substring(AssociatedObject.SelectionStart);
				char[] chars = TipsMap.Select(i => { return i.Key.FirstOrDefault(); }).ToArray();
				int index = oldMemberName.IndexOfAny(chars);
				if (index >= 0)
				{
					oldMemberName = oldMemberName.Substring(0, index);
				}
				// Only one trailing space is dropped, so the space before the next key stays in
				// the text.
				if (oldMemberName.EndsWith(" "))
				{
					oldMemberName = oldMemberName.Remove(oldMemberName.Length - 1);
				}
				AssociatedObject.Text = AssociatedObject.Text.Remove(AssociatedObject.SelectionStart, oldMemberName.Length);
			}


			AssociatedObject.Text = AssociatedObject.Text.Remove(offset - len, length).Insert(offset - len, tip);
			AssociatedObject.Select(offset - len + tip.Length, 0);
		}

		private void ShowTips(IEnumerable<string> tips)
		{
			// The bottom-left corner of the caret rectangle, in screen coordinates, puts the popup
			// just under the line being typed.
			Rect rect = AssociatedObject.GetRectFromCharacterIndex(AssociatedObject.SelectionStart);
			TipPoint = AssociatedObject.PointToScreen(rect.BottomLeft);
			UnEnableNextFocusOjbec = AssociatedObject;
			popup.Show(tips, this);
		}

		/// <summary>
		/// The checks run in order and the first match wins. A key equal to the character before
		/// the caret comes first, then Ctrl+J with the empty key, then the "." list with filtering.
		/// When the caret is at 0, the first character is used as the tag.
		/// </summary>
		private void TryShow(KeyEventArgs e = null)
		{
			int tipStartOffset = AssociatedObject.SelectionStart - 1;
			if (tipStartOffset < 0)
				tipStartOffset = 0;
			if (TipsMap == null)
				return;
			//校验当前触发智能提醒字符，查找匹配的智能提醒弹框
			string charTag = string.Empty;
			if (AssociatedObject.Text.Length > 0)
				charTag = AssociatedObject.Text[tipStartOffset].ToString();
			//智能提醒
			if (TipsMap.ContainsKey(charTag))
			{
				ShowTips(TipsMap[charTag]());
				return;
			}
			if (e != null && e.Key == Key.J && e.KeyboardDevice.Modifiers == ModifierKeys.Control && TipsMap.ContainsKey(string.Empty))
			{
				ShowTips(TipsMap[string.Empty]());
				return;
			}
			//输入点
			if (!TipsMap.ContainsKey(charTag) && TipsMap.ContainsKey("."))
			{
				ShowTips(TipsMap["."]());
			}
			if (AssociatedObject.SelectionStart > 0)
			{
				//筛选功能
				var index = AssociatedObject.Text.Substring(0, AssociatedObject.SelectionStart - 1).LastIndexOf('.');
				var condition = AssociatedObject.Text.Substring(index + 1, AssociatedObject.SelectionStart - index - 1);
				popup.Filte(condition);
			}
			// The popup reopens only if the filter left at least one item.
			if (!popup.IsOpen && popup.ItemsSource.Any())
				popup.IsOpen = true;
		}
	}
}

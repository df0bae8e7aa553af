/*
 * Search drop-down built on ComboBox. Edits in PARTTextBox go to Text and to a DelayNotification
 * whose callback clears Datas and requests page 0 from SearchCallBack. NextPage appends each
 * returned page and keeps filter and pageNum for the following pages, which scrolling to the
 * bottom requests. Datas is bound as ItemsSource and shown in a ListBox, or in a DataGrid when
 * Columns has entries at template time. A click or Enter copies the highlighted item to
 * SelectedItem and closes the drop-down, with isDropDownClosing set first so the focus handlers
 * keep the pick.
 */
using System.Windows.Controls.Primitives;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

namespace GALRETRA.UI.CSS
{
	[TemplatePart(Name = "PARTTextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "DataGrid", Type = typeof(DataGrid))]
	[TemplatePart(Name = "ListBox", Type = typeof(ListBox))]
	[TemplatePart(Name = "PART_Popup", Type = typeof(Popup))]
	public class SearchBox : ComboBox
	{
		public static readonly DependencyProperty IsClearTextProperty = DependencyProperty.Register("IsClearText", typeof(bool), typeof(SearchBox), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal));

		public static readonly DependencyProperty IsInputMethodEnabledProperty = DependencyProperty.Register("IsInputMethodEnabled", typeof(bool), typeof(SearchBox), new PropertyMetadata(false));

		public static readonly DependencyProperty RowStyleProperty = DependencyProperty.Register("RowStyle", typeof(Style), typeof(SearchBox), new PropertyMetadata(null));

		public static readonly DependencyProperty SearchCallBackProperty = DependencyProperty.Register("SearchCallBack", typeof(ICallBackCommand), typeof(SearchBox), new PropertyMetadata(null));

		public static readonly DependencyProperty SearchTagProperty = DependencyProperty.Register("SearchTag", typeof(object), typeof(SearchBox), new PropertyMetadata(null));

		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(SearchBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemPropertyChanged));

		public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(SearchBox), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextPropertyChanged));

		public static readonly DependencyProperty TipTextProperty = DependencyProperty.Register("TipText", typeof(string), typeof(SearchBox), new PropertyMetadata(null));

		/// <summary>
		/// Items requested per page; a page that returns exactly this many leaves isEnabledNextPage
		/// true.
		/// </summary>
		private const int PageSize = 20;

		/// <summary>
		/// Whichever of ListBox or DataGrid OnApplyTemplate picked; keyboard moves, picks and
		/// paging all go through it.
		/// </summary>
		private Selector currentSelector;

		/// <summary>
		/// Time of the last scroll-triggered page load, compared in ScrollViewer_ScrollChanged.
		/// </summary>
		private DateTime dateTime = DateTime.Now;

		private DataGrid DataGrid;

		private DelayNotification<string> DelaySearch;

		/// <summary>
		/// Text of the last search run; NextPage reuses it so later pages match the first.
		/// </summary>
		private string filter;

		/// <summary>
		/// Set when Text becomes empty; the next delayed search then leaves the drop-down closed
		/// and resets it.
		/// </summary>
		private bool isClearText;

		/// <summary>
		/// Set just before a pick closes the drop-down; OnGotFocus or Focus reads it once and
		/// clears it, so the focus coming back after the pick neither clears SelectedItem nor moves
		/// to the text box.
		/// </summary>
		private bool isDropDownClosing;

		/// <summary>
		/// True when the last page came back full, meaning more may follow; Down on the last item
		/// then doesn't wrap to the top.
		/// </summary>
		private bool isEnabledNextPage;

		/// <summary>
		/// Set on Enter so the pending delayed search skips one run; that run, or the next typing,
		/// resets it.
		/// </summary>
		private bool isKeyEnter;

		private ListBox ListBox;

		/// <summary>
		/// Next page index to request; reset to 0 before each fresh search.
		/// </summary>
		private int pageNum;

		private TextBox PARTTextBox;

		/// <summary>
		/// ScrollViewer inside currentSelector, watched for reaching the bottom.
		/// </summary>
		private ScrollViewer sc;

		static SearchBox()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(SearchBox), new FrameworkPropertyMetadata(typeof(SearchBox)));
		}

		public SearchBox()
		{
			this.Columns = new DispatcherObservableCollection<DataGridColumn>();
		}

		/// <summary>
		/// Only whether this is empty when the template is applied decides between DataGrid and
		/// ListBox; later changes just refill DataGrid.Columns.
		/// </summary>
		public DispatcherObservableCollection<DataGridColumn> Columns
		{
			get;
		}

		public bool IsClearText
		{
			get => (bool)this.GetValue(IsClearTextProperty);
			set => this.SetValue(IsClearTextProperty, value);
		}

		public bool IsInputMethodEnabled
		{
			get => (bool)this.GetValue(IsInputMethodEnabledProperty);
			set => this.SetValue(IsInputMethodEnabledProperty, value);
		}

		/// <summary>
		/// Hides the base setter so callers can't swap the items; the control fills Datas, which is
		/// bound to this same ItemsSourceProperty.
		/// </summary>
		public new IEnumerable ItemsSource
		{
			get => (IEnumerable)this.GetValue(ItemsControl.ItemsSourceProperty);
			private set => this.SetValue(ItemsControl.ItemsSourceProperty, value);
		}

		public Style RowStyle
		{
			get => (Style)this.GetValue(RowStyleProperty);
			set => this.SetValue(RowStyleProperty, value);
		}

		public ICallBackCommand SearchCallBack
		{
			get => (ICallBackCommand)this.GetValue(SearchCallBackProperty);
			set => this.SetValue(SearchCallBackProperty, value);
		}

		public object SearchTag
		{
			get => this.GetValue(SearchTagProperty);
			set => this.SetValue(SearchTagProperty, value);
		}

		/// <summary>
		/// Separate from the base ComboBox.SelectedItem; its change callback maps it to
		/// SelectedIndex within Datas.
		/// </summary>
		public new object SelectedItem
		{
			get => this.GetValue(SelectedItemProperty);
			set => this.SetValue(SelectedItemProperty, value);
		}

		public string Text
		{
			get => (string)this.GetValue(TextProperty);
			set => this.SetValue(TextProperty, value);
		}

		public string TipText
		{
			get => (string)this.GetValue(TipTextProperty);
			set => this.SetValue(TipTextProperty, value);
		}

		/// <summary>
		/// Loaded search results; each fresh search clears it and NextPage appends pages.
		/// </summary>
		public DispatcherObservableCollection<object> Datas { get; } = new DispatcherObservableCollection<object>();

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			// Makes Datas the ComboBox's own items, so the SelectedIndex set in
			// OnSelectedItemPropertyChanged indexes into Datas.
			this.SetBinding(ItemsSourceProperty, new Binding() { Path = new PropertyPath("Datas"), Source = this});
			// These three parts are used below without null checks, so the template has to define
			// them under these names.
			this.PARTTextBox = this.GetChildControl<TextBox>("PARTTextBox");
			this.DataGrid = this.GetChildControl<DataGrid>("DataGrid");
			this.ListBox = this.GetChildControl<ListBox>("ListBox");
			this.PARTTextBox.PreviewKeyDown += this.PARTTextBox_Down;
			this.PARTTextBox.TextChanged += this.PARTTextBox_TextChanged;
			this.PARTTextBox.PreviewMouseLeftButtonUp += this.PARTTextBox_MouseLeftButtonUp;
			this.PARTTextBox.LostFocus += this.PARTTextBox_LostFocus;
			this.PreviewMouseLeftButtonUp += this.PARTCloseBtn_Click;
			this.SelectionChanged += this.SearchBox_SelectionChanged;
			this.Columns.CollectionChanged += this.Columns_CollectionChanged;
			if (this.Columns.IsEmpty())
			{
				this.currentSelector = this.ListBox;
				// The ScrollViewer exists only once the selector has loaded, so paging is hooked
				// from Loaded.
				this.currentSelector.Loaded += this.CurrentItemsControl_Loaded;
				this.DataGrid.Visibility = Visibility.Collapsed;
			}
			else
			{
				this.currentSelector = this.DataGrid;
				this.DataGrid.Columns.AddRange(this.Columns);
				this.currentSelector.Loaded += this.CurrentItemsControl_Loaded;
				this.ListBox.Visibility = Visibility.Collapsed;
			}

			if (this.currentSelector != null)
			{
				this.currentSelector.PreviewMouseLeftButtonUp += this.CurrentSelector_PreviewMouseLeftButtonUp;
			}

			this.DataContextChanged += this.SearchBox_DataContextChanged;
		}

		/// <summary>
		/// Same rule as OnGotFocus but keeps the selection: skips focusing the text box once after
		/// a pick and consumes the flag.
		/// </summary>
		public void Focus(bool isClear)
		{
			if (!this.isDropDownClosing && this.PARTTextBox?.Visibility == Visibility.Visible)
			{
				this.PARTTextBox.Focus();
			}

			this.isDropDownClosing = false;
		}

		protected T GetChildControl<T>(string controlName) where T : DependencyObject => this.GetTemplateChild(controlName) as T;

		/// <summary>
		/// Doesn't call the base handler. Unless a pick just closed the drop-down, getting focus
		/// clears SelectedItem so the text box shows for a new search; the flag is reset either
		/// way.
		/// </summary>
		protected override void OnGotFocus(RoutedEventArgs e)
		{
			if (!this.isDropDownClosing)
			{
				this.SelectedItem = null;
				if (this.PARTTextBox?.Visibility == Visibility.Visible)
				{
					this.PARTTextBox.Focus();
				}
			}

			this.isDropDownClosing = false;
		}

		/// <summary>
		/// Values not in Datas are appended so SelectedIndex can point at them; e.g. a SelectedItem
		/// bound from outside while Datas holds 3 items becomes index 3. Null gives index -1. The
		/// index change raises SelectionChanged, which shows or hides the text box.
		/// </summary>
		private static void OnSelectedItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var searchBox = (SearchBox)d;
			if (e.NewValue != null)
			{
				if (searchBox.Datas == null)
				{
					return;
				}

				if (!searchBox.Datas.Contains(e.NewValue))
				{
					searchBox.Datas.Add(e.NewValue);
				}

				searchBox.SelectedIndex = searchBox.Datas.IndexOf(e.NewValue);
			}
			else
			{
				searchBox.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// An empty value flags isClearText so the next delayed search keeps the drop-down closed;
		/// before the template is applied only that flag is set. Otherwise the text box gets the
		/// value, which raises its TextChanged and schedules a search.
		/// </summary>
		private static void OnTextPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var searchBox = (SearchBox)d;
			if (((string)e.NewValue).IsEmpty())
			{
				searchBox.isClearText = true;
			}

			if (searchBox.PARTTextBox == null)
			{
				return;
			}

			searchBox.PARTTextBox.Text = (string)e.NewValue;
			if (!searchBox.Text.IsEmpty())
			{
				return;
			}

			searchBox.PARTTextBox.Visibility = Visibility.Visible;
			if (searchBox.IsClearText)
			{
				searchBox.Text = string.Empty;
			}
		}

		/// <summary>
		/// Drops the current pick and returns to editing: text box shown, focused and its text
		/// selected so typing replaces it, and the drop-down opened.
		/// </summary>
		private void CloseItem()
		{
			this.SelectedItem = null;
			this.PARTTextBox.Text = this.PARTTextBox.Text;
			this.PARTTextBox.Visibility = Visibility.Visible;
			this.PARTTextBox.Focus();
			this.PARTTextBox.SelectAll();
			if (!this.IsDropDownOpen)
			{
				this.IsDropDownOpen = true;
			}
		}

		/// <summary>
		/// Rebuilds the grid columns on any change; the ListBox or DataGrid choice isn't revisited.
		/// </summary>
		private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			this.DataGrid.Columns.Clear();
			this.DataGrid.Columns.AddRange(this.Columns);
		}

		/// <summary>
		/// Loaded can fire more than once, so the handler is removed before being added to keep a
		/// single subscription.
		/// </summary>
		private void CurrentItemsControl_Loaded(object sender, RoutedEventArgs e)
		{
			this.sc = this.currentSelector.FindVisualChild<ScrollViewer>();
			if (this.sc == null)
			{
				return;
			}

			this.sc.ScrollChanged -= this.ScrollViewer_ScrollChanged;
			this.sc.ScrollChanged += this.ScrollViewer_ScrollChanged;
		}

		/// <summary>
		/// Releases on a grid column header or a Thumb, such as a resize grip or scroll thumb,
		/// don't pick an item. The flag is set before SelectedItem and IsDropDownOpen change so the
		/// focus handling that follows keeps the pick.
		/// </summary>
		private void CurrentSelector_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			if (e.OriginalSource is DataGridColumnHeader || e.OriginalSource is Thumb)
			{
				return;
			}

			this.isDropDownClosing = true;
			this.SelectedItem = this.currentSelector.SelectedItem;
			this.IsDropDownOpen = false;
		}

		/// <summary>
		/// Fetches page pageNum for filter, e.g. a fresh search with pageNum 0 requests page 0 and
		/// leaves pageNum at 1. A page of exactly 20 items keeps isEnabledNextPage true, a shorter
		/// one sets it false. If Datas already had items the old last one is scrolled into view;
		/// otherwise, on the first page or a short one, the first item is selected.
		/// </summary>
		private void NextPage()
		{
			if (this.filter == null)
			{
				this.filter = string.Empty;
			}

			// With no SearchCallBack the whole call is skipped, the pageNum increment included.
			var list = this.SearchCallBack?.Execute(this.filter, this.pageNum++, PageSize, this.SearchTag);
			if (list.IsEmpty())
			{
				return;
			}

			// Taken before appending so the view can stay at the old end of the list.
			var lastSiteItem = this.Datas.Count == 0 ? null : this.Datas.Last();
			this.isEnabledNextPage = list.Count() == PageSize;
			if (list != null)
			{
				foreach (var item in list)
				{
					Datas.Add(item);
				}
			}

			if (lastSiteItem != null && this.currentSelector is DataGrid)
			{
				this.DataGrid.ScrollIntoView(lastSiteItem);
			}
			else if (lastSiteItem != null && this.currentSelector is ListBox)
			{
				this.ListBox.ScrollIntoView(lastSiteItem);
			}
			else if (!this.isEnabledNextPage || this.pageNum == 1)
			{
				this.currentSelector.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Runs on every left-button release in the control. Releases on the toggle named "locker",
		/// or while LockerManager.GetIsLocked reports this control locked, do nothing. With no pick
		/// it only shows the text box; with one it reopens editing through CloseItem and, unless
		/// the release came from inside an ItemsControl other than this SearchBox, such as the
		/// result list, reloads page 0 for the stored filter.
		/// </summary>
		private void PARTCloseBtn_Click(object sender, RoutedEventArgs e)
		{
			var toggleButton = e.OriginalSource as ToggleButton;
			if ((toggleButton != null && toggleButton.Name == "locker") || LockerManager.GetIsLocked(this))
			{
				return;
			}

			if (this.SelectedItem == null)
			{
				this.PARTTextBox.Visibility = Visibility.Visible;
			}
			else
			{
				this.CloseItem();
				var source = e.OriginalSource as FrameworkElement;
				if (source != null && (source.FindParent<ItemsControl>() == null || source.FindParent<ItemsControl>() is SearchBox))
				{
					this.Datas?.Clear();
					this.pageNum = 0;
					this.NextPage();
				}
			}
		}

		private void PARTTextBox_Down(object sender, KeyEventArgs e)
		{
			// Up from the first item, or with nothing selected, wraps to the last; e.g. with 20
			// items index 0 goes to 19.
			if (e.Key == Key.Up)
			{
				if (this.currentSelector.SelectedIndex < 1)
				{
					this.currentSelector.SelectedIndex = this.currentSelector.Items.Count - 1;
				}
				else
				{
					this.currentSelector.SelectedIndex--;
				}

				this.SetView();
			}

			// Down on the last item wraps to 0 only when no further page is expected; otherwise it
			// stays there and SetView keeps it in view.
			if (e.Key == Key.Down)
			{
				if (this.currentSelector.SelectedIndex == this.currentSelector.Items.Count - 1)
				{
					if (!this.isEnabledNextPage)
					{
						this.currentSelector.SelectedIndex = 0;
					}
				}
				else
				{
					this.currentSelector.SelectedIndex++;
				}

				this.SetView();
			}

			// Enter commits the highlighted item like a click; Handled keeps the key from the
			// ComboBox's own handling.
			if (e.Key != Key.Return)
			{
				return;
			}

			this.isDropDownClosing = true;
			this.SelectedItem = this.currentSelector.SelectedItem;
			if (this.IsDropDownOpen)
			{
				this.IsDropDownOpen = false;
			}

			this.isKeyEnter = true;
			e.Handled = true;
		}

		private void PARTTextBox_LostFocus(object sender, RoutedEventArgs e)
		{
			// Leaving the text box with exactly one result for non-empty text picks that result.
			if (this.Datas.Count == 1 && !this.Text.IsEmpty())
			{
				this.SelectedItem = this.Datas.FirstOrDefault();
			}
		}

		/// <summary>
		/// Clicking the text box restarts the list from page 0 with the stored filter, not the
		/// box's current text.
		/// </summary>
		private void PARTTextBox_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			this.IsDropDownOpen = true;
			this.Datas.Clear();
			this.SelectedItem = null;
			this.PARTTextBox.Visibility = Visibility.Visible;
			this.pageNum = 0;
			this.NextPage();
		}

		/// <summary>
		/// Each edit syncs Text and hands it to DelaySearch, created on first use; the search
		/// itself runs in its callback.
		/// </summary>
		private void PARTTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			this.isKeyEnter = false;
			this.Text = this.PARTTextBox.Text;
			if (this.DelaySearch == null)
			{
				this.DelaySearch = new DelayNotification<string>(value =>
				{
					// Skips the run queued before Enter, so the committed pick isn't replaced by a
					// fresh result list.
					if (!this.isKeyEnter)
					{
						if (!this.IsDropDownOpen && !this.isClearText)
						{
							this.IsDropDownOpen = true;
						}

						this.isClearText = false;
						// The filter is read from the text box when the callback runs, not taken
						// from the value passed in.
						this.filter = this.PARTTextBox.Text;
						this.Datas.Clear();
						if (this.Text.IsEmpty())
						{
							this.PARTTextBox.Visibility = Visibility.Visible;
						}

						this.pageNum = 0;
						this.NextPage();
					}

					this.isKeyEnter = false;
				}, false, 50, true) { IsForceRefrush = false };
			}

			this.DelaySearch.Value = this.Text;
		}

		/// <summary>
		/// Any scroll that leaves the vertical bar at the bottom, more than 1 ms after the last
		/// load, asks for the next page; an empty page is dropped in NextPage.
		/// </summary>
		private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			var sv = sender as ScrollViewer;
			var elapsedMs = (DateTime.Now - this.dateTime).TotalMilliseconds;
			if (ScrollViewerExtend.IsVerticalScrollBarAtButtom(sv) && elapsedMs > 1)
			{
				this.NextPage();
				this.dateTime = DateTime.Now;
			}
		}

		private void SearchBox_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			this.Text = this.Text;
		}

		/// <summary>
		/// Hides the text box while a pick is set and brings it back when SelectedItem is null.
		/// </summary>
		private void SearchBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			this.PARTTextBox.Visibility = this.SelectedItem != null ? Visibility.Collapsed : Visibility.Visible;
		}

		/// <summary>
		/// Scrolls the highlighted item into view in whichever selector is active and opens the
		/// drop-down so arrow keys show the list.
		/// </summary>
		private void SetView()
		{
			if (this.currentSelector is DataGrid && this.currentSelector.SelectedItem != null)
			{
				this.DataGrid.ScrollIntoView(this.currentSelector.SelectedItem);
			}

			if (this.currentSelector is ListBox && this.currentSelector.SelectedItem != null)
			{
				this.ListBox.ScrollIntoView(this.currentSelector.SelectedItem);
			}

			if (!this.IsDropDownOpen)
			{
				this.IsDropDownOpen = true;
			}
		}
	}
}

/*
 * Shows a modal message box and returns the button the user pressed; the body is either text or an
 * element the caller supplies. Each static Show builds a new window through a private constructor
 * that wires the buttons to record a result and close. The window is kept in the shared messageBox
 * field for CloseEx, shown with ShowDialog, and its recorded result is read back. An optional
 * checkbox runs a caller callback when the window closes, but only if the user ticked it.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GALRETRA.UI.CSS.Utilitys;

namespace GALRETRA.UI.CSS
{
	/// <summary>
	/// MessageBoxEx.xaml 的交互逻辑
	/// </summary>
	public partial class MessageBoxExWindow : WindowBase
	{
		private static MessageBoxExWindow messageBox;
		private readonly MessageBoxOptions messageBoxOptions;
		private MessageBoxExWindow()
		{
			try
			{
				InitializeComponent();
				OkBtn.Click += (sender, e) =>
								{
									messageBoxResult = MessageBoxResult.OK;
									e.Handled = true;
									Close();
								};
				CancelBtn.Click += (sender, e) =>
									{
										messageBoxResult = MessageBoxResult.Cancel;
										e.Handled = true;
										Close();
									};
				YesBtn.Click += (sender, e) =>
								{
									messageBoxResult = MessageBoxResult.Yes;
									e.Handled = true;
									Close();
								};
				NoBtn.Click += (sender, e) =>
								{
									messageBoxResult = MessageBoxResult.No;
									e.Handled = true;
									Close();
								};
				// Reapplying the button layout after load repeats the Focus call on the default
				// button now that the window is loaded; the constructor's call happens before
				// that.
				Loaded += (sender, e) =>
						  {
							  MessageBoxButton = MessageBoxButton;
							  e.Handled = true;
						  };
			}
			catch (Exception err)
			{
				Trace.TraceError(err.Message);
			}
		}

		private MessageBoxExWindow(string messageBoxText, string caption = null, MessageBoxButton button = MessageBoxButton.OKCancel, MessageBoxImage icon = MessageBoxImage.Asterisk, MessageBoxResult defaultResult = MessageBoxResult.OK, MessageBoxOptions defaultOptions = MessageBoxOptions.DefaultDesktopOnly, Action noTipAction = null, SizeToContent sizeToContent = SizeToContent.Manual)
		  : this()
		{
			SizeToContent = sizeToContent;
			MessageBoxText = messageBoxText;
			Caption = caption;
			MessageBoxButton = button;
			messageBoxOptions = defaultOptions;
			// The default result stays unless a button is clicked, so closing the window any other
			// way returns it; Show passes None by default.
			messageBoxResult = defaultResult;
			NoTipAction = noTipAction;
			// The checkbox appears only when a callback exists.
			if (NoTipAction != null)
				NoTip.Visibility = Visibility.Visible;
		}

		private MessageBoxExWindow(UIElement content, string caption, MessageBoxButton button = MessageBoxButton.OKCancel, MessageBoxImage icon = MessageBoxImage.Asterisk, MessageBoxResult defaultResult = MessageBoxResult.OK, MessageBoxOptions defaultOptions = MessageBoxOptions.DefaultDesktopOnly, SizeToContent sizeToContent = SizeToContent.Manual)
		 : this()
		{
			SizeToContent = sizeToContent;
			InContent = content;
			Caption = caption;
			MessageBoxButton = button;
			messageBoxOptions = defaultOptions;
			messageBoxResult = defaultResult;
		}

		public Action NoTipAction { get; }

		private string Caption
		{
			// A null caption gives an empty title.
			set { Title = value ?? string.Empty; }
		}

		private UIElement InContent
		{
			set { ContentControl.Content = value; }
		}

		private MessageBoxButton messageBoxButton;
		private MessageBoxButton MessageBoxButton
		{
			get { return messageBoxButton; }
			set
			{
				messageBoxButton = value;
				// Each layout shows only its own buttons and makes one IsDefault so that Enter
				// triggers it: OK for OK and OKCancel, Yes for YesNo and YesNoCancel. Any other
				// value only updates the field.
				switch (value)
				{
					case MessageBoxButton.OK:
						OkBtn.Visibility = Visibility.Visible;
						CancelBtn.Visibility = Visibility.Collapsed;
						YesBtn.Visibility = Visibility.Collapsed;
						NoBtn.Visibility = Visibility.Collapsed;
						OkBtn.IsDefault = true;
                        OkBtn.Focus();
                        break;
					case MessageBoxButton.OKCancel:
						OkBtn.Visibility = Visibility.Visible;
						CancelBtn.Visibility = Visibility.Visible;
						YesBtn.Visibility = Visibility.Collapsed;
						NoBtn.Visibility = Visibility.Collapsed;
						OkBtn.IsDefault = true;
                        OkBtn.Focus();
                        break;
					case MessageBoxButton.YesNoCancel:
						OkBtn.Visibility = Visibility.Collapsed;
						CancelBtn.Visibility = Visibility.Visible;
						YesBtn.Visibility = Visibility.Visible;
						NoBtn.Visibility = Visibility.Visible;
						YesBtn.IsDefault = true;
                       YesBtn.Focus();
                        break;
					case MessageBoxButton.YesNo:
						OkBtn.Visibility = Visibility.Collapsed;
						CancelBtn.Visibility = Visibility.Collapsed;
						YesBtn.Visibility = Visibility.Visible;
						NoBtn.Visibility = Visibility.Visible;
						YesBtn.IsDefault = true;
                        YesBtn.Focus();
                        break;
				}
			}
		}

		private MessageBoxImage MessageBoxImage
		{
			set
			{
				// MessageBoxImage has aliases, so Error and Stop use Hand's resource, Warning uses
				// Exclamation's and Information uses Asterisk's. FindResource throws if a key is
				// missing.
				switch (value)
				{
					case MessageBoxImage.None:
						Icon = null;
						break;
					case MessageBoxImage.Question:
						Icon = (Brush)Application.Current.FindResource("MessageBoxQuestion");
						break;
					case MessageBoxImage.Hand:
						Icon = (Brush)Application.Current.FindResource("MessageBoxError");
						break;
					case MessageBoxImage.Exclamation:
						Icon = (Brush)Application.Current.FindResource("MessageBoxWarning");
						break;
					case MessageBoxImage.Asterisk:
						Icon = (Brush)Application.Current.FindResource("MessageBoxInformation");
						break;
				}
			}
		}

		private string MessageBoxText
		{
			set
			{
				// The text is wrapped in a TextBlock from TextBlockHelper and replaces any earlier
				// body.
				TextBlock textBlock = TextBlockHelper.CreateHighLightTextBlock(value);
				textBlock.Margin = new Thickness(10);
				textBlock.LineHeight = 5;
				ContentControl.Content = textBlock;
			}
		}

		/// <summary>
		/// Closes the most recently created box. Any exception, such as a null field before any box
		/// was shown, is only traced.
		/// </summary>
		public static void CloseEx()
		{
			try
			{
				messageBox.Close();
			}
			catch (Exception err)
			{
				Trace.TraceError(err.Message);
			}
		}
		[SecurityCritical]
		public static MessageBoxResult Show(string messageBoxText, string caption = null, MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.Asterisk, MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None, Action noTipAction = null, SizeToContent sizeToContent = SizeToContent.Manual)
		{
			messageBox = new MessageBoxExWindow(messageBoxText, caption, button, icon, defaultResult, options, noTipAction, sizeToContent);
			// If the owner is a WindowBase that has not loaded yet, ShowDialog is deferred to the
			// owner's Loaded event. This method then returns at once with the default result.
			if ((messageBox.Owner is WindowBase) && (messageBox.Owner.IsLoaded == false))
			{
				messageBox.Owner.Loaded += (sender, e) => messageBox.ShowDialog();
			}
			else
			{
				messageBox.ShowDialog();
			}
			return messageBox.messageBoxResult;
		}

		[SecurityCritical]
		public static MessageBoxResult Show(FrameworkElement content, string caption = null, MessageBoxButton button = MessageBoxButton.OK, MessageBoxImage icon = MessageBoxImage.Asterisk, MessageBoxResult defaultResult = MessageBoxResult.None, MessageBoxOptions options = MessageBoxOptions.None, SizeToContent sizeToContent = SizeToContent.Manual)
		{
			messageBox = new MessageBoxExWindow(content, caption, button, icon, defaultResult, options, sizeToContent);
			if ((messageBox.Owner is WindowBase) && (messageBox.Owner.IsLoaded == false))
			{
				messageBox.Owner.Loaded += (sender, e) => messageBox.ShowDialog();
			}
			else
			{
				messageBox.ShowDialog();
			}
			return messageBox.messageBoxResult;
		}


		/// <summary>
		/// Preset from defaultResult and overwritten by the button handlers; Show reads it after
		/// ShowDialog returns.
		/// </summary>
		private MessageBoxResult messageBoxResult;
        protected override void OnClosed(EventArgs e)
        {
            // IsChecked is nullable, so only a definite tick runs the callback.
            if (NoTip.IsChecked == true)
            {
                NoTipAction?.Invoke();
            }

            base.OnClosed(e);
        }
    }
}

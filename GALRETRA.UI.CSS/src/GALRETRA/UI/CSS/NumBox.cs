/*
 * Turns a TextBox into a numeric field whose double Value is kept in step with its Text. Typing
 * parses Text into Value; a Value change is clamped to MinValue..MaxValue, rewrites Text with the
 * caret kept at the same distance from the end, and raises NumChanged. Template buttons and the Up
 * and Down keys step Value by StepSize. When Value is bound with the LostFocus trigger, clamping
 * and reformatting wait while the box is focused and run on losing focus.
 */
using System;
using GALRETRA.UI.Utility;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace GALRETRA.UI.CSS
{
	/// <summary>
	/// Both parts are optional; OnApplyTemplate wires a button only if the template contains it.
	/// </summary>
	[TemplatePart(Name = "AddBtn", Type = typeof(Button))]
	[TemplatePart(Name = "DelBtn", Type = typeof(Button))]
	public class NumBox : TextBox
	{
		public event NumChangedEventHandler NumChanged;

		public static readonly DependencyProperty ButtonVisibilityProperty;
		/// <summary>
		/// A settable copy of IsFocused, refreshed by FocusChanged on every GotFocus and LostFocus.
		/// </summary>
		public static readonly DependencyProperty IsFocusedEXProperty;
		public static readonly DependencyProperty MinValueProperty;
		public static readonly DependencyProperty StepSizeProperty;
		public static readonly DependencyProperty UnitProperty = DependencyProperty.Register("Unit", typeof (string),
			typeof (NumBox), new PropertyMetadata(string.Empty));

		public static readonly DependencyProperty ValueProperty;
		private Button AddBtn;
		public static readonly DependencyProperty MaxValueProperty;
		private Button DelBtn;
		public Visibility ButtonVisibility
		{
			get { return (Visibility) GetValue(ButtonVisibilityProperty); }
			set { SetValue(ButtonVisibilityProperty, value); }
		}

		public bool IsFocusedEX
		{
			get { return (bool) GetValue(IsFocusedEXProperty); }
			set { SetValue(IsFocusedEXProperty, value); }
		}

		public double MaxValue
		{
			get { return (double) GetValue(MaxValueProperty); }
			set { SetValue(MaxValueProperty, value); }
		}

		public double MinValue
		{
			get { return (double) GetValue(MinValueProperty); }
			set { SetValue(MinValueProperty, value); }
		}

		[Bindable(true)]
		[Description("步长值")]
		[Category("数值框")]
		public double StepSize
		{
			get { return (double) GetValue(StepSizeProperty); }
			set { SetValue(StepSizeProperty, value); }
		}

		public string Unit
		{
			get { return (string) GetValue(UnitProperty); }
			set { SetValue(UnitProperty, value); }
		}

		[Bindable(true)]
		[Description("值")]
		[Category("数值框")]
		public double Value
		{
			get { return (double) GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}
		static NumBox()
		{
		    ButtonVisibilityProperty = DependencyProperty.Register("ButtonVisibility", typeof (Visibility),
		        typeof (NumBox),
		        new FrameworkPropertyMetadata(Visibility.Visible,
		            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal));
		    IsFocusedEXProperty = DependencyProperty.Register("IsFocusedEX", typeof (bool), typeof (NumBox),
		        new PropertyMetadata(false));
		    // Defaults span the whole double range, so nothing is clamped until a narrower range
		    // is set.
		    MinValueProperty = DependencyProperty.Register("MinValue", typeof (double), typeof (NumBox),
		        new PropertyMetadata(double.MinValue));
		    StepSizeProperty = DependencyProperty.Register("StepSize", typeof (double), typeof (NumBox),
		        new PropertyMetadata(100.0));
		    ValueProperty = DependencyProperty.Register("Value", typeof (double), typeof (NumBox),
		        new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
		            OnValuePropertyChanged));
		    MaxValueProperty = DependencyProperty.Register("MaxValue", typeof (double), typeof (NumBox),
		        new PropertyMetadata(double.MaxValue));
		    DefaultStyleKeyProperty.OverrideMetadata(typeof (NumBox),
		        new FrameworkPropertyMetadata(typeof (NumBox)));
		}

		public NumBox()
		{
			GotFocus += FocusChanged;
			LostFocus += FocusChanged;
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			AddBtn = GetChildControl<Button>("AddBtn");
			DelBtn = GetChildControl<Button>("DelBtn");
			if (AddBtn != null)
			{
				AddBtn.Click += AddBtn_Click;
			}
			if (DelBtn != null)
			{
				DelBtn.Click += DelBtn_Click;
			}
			// These handlers are attached only when a template is applied, so text parsing and key
			// stepping start from that point.
			TextChanged += NumBox_TextChanged;
			PreviewKeyDown += NumBox_KeyDown;
			LostFocus += NumBox_LostFocus;
		}

		protected T GetChildControl<T>(string controlName) where T : DependencyObject
		{
			return GetTemplateChild(controlName) as T;
		}

		/// <summary>
		/// Example: MinValue 0, MaxValue 10 and a new value of 15 set Value to 10, which re-enters
		/// this callback with 10 before the outer call finishes; if MaxValue is below MinValue no
		/// clamping happens.
		/// </summary>
		private static void OnValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var numBox = (NumBox) d;
			// While focused with a LostFocus binding, the typed text is left alone;
			// NumBox_LostFocus clamps and reformats once focus leaves.
			if (numBox.GetBindingExpression(ValueProperty)?.ParentBinding.UpdateSourceTrigger ==
				UpdateSourceTrigger.LostFocus
				&& numBox.IsFocused)
				return;
			if ((double) e.NewValue < numBox.MinValue && numBox.MaxValue >= numBox.MinValue)
				numBox.Value = numBox.MinValue;
			else if ((double) e.NewValue > numBox.MaxValue && numBox.MaxValue >= numBox.MinValue)
				numBox.Value = numBox.MaxValue;
			else
				numBox.Value = (double) e.NewValue;
			// Keeps the caret the same distance from the end: typing "050" with the caret at 3
			// gives distance 0, so after Text becomes "50" the caret goes to 2.
			int reversePos = numBox.Text.Length - numBox.SelectionStart;
			numBox.Text = numBox.Value.ToString(CultureInfo.CurrentCulture);
			if(numBox.Text.Length >= reversePos)
				numBox.Select(numBox.Text.Length - reversePos, 0);

			numBox.NumChanged?.Invoke(numBox, numBox.Value);
		}

		void NumBox_LostFocus(object sender, RoutedEventArgs e)
		{
			if (GetBindingExpression(ValueProperty)?.ParentBinding.UpdateSourceTrigger !=
				UpdateSourceTrigger.LostFocus)
				return;

			// Text is captured first because assigning Value goes through the change callback,
			// which rewrites Text.
			string typedText = Text;
			// Resetting to 0 makes the next assignment a real change even when the parsed number
			// equals the current Value, so the callback still runs to clamp and reformat.
			Value = 0;
			Value = typedText.ToDouble();
		}

		private void AddBtn_Click(object sender, RoutedEventArgs e)
		{
			// Focus leaves the box during the step so the focused-with-LostFocus-binding check in
			// OnValuePropertyChanged does not skip the change, and is returned afterwards.
			TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
			MoveFocus(tRequest);
			Value += StepSize;
			Text = Value.ToString(CultureInfo.CurrentCulture);
			Focus();
		}

		private void DelBtn_Click(object sender, RoutedEventArgs e)
		{
			TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
			MoveFocus(tRequest);
			Value -= StepSize;
			Text = Value.ToString(CultureInfo.CurrentCulture);
			Focus();
		}

		private void FocusChanged(object sender, RoutedEventArgs e)
		{
			IsFocusedEX = IsFocused;
		}

		private void NumBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Up and Down step like the buttons; the key event is not marked handled.
			if (e.Key == Key.Up)
			{
				TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
				MoveFocus(tRequest);
				Value += StepSize;
				Text = Value.ToString(CultureInfo.CurrentCulture);
				Focus();
			}
			if (e.Key == Key.Down)
			{
				TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
				MoveFocus(tRequest);
				Value -= StepSize;
				Text = Value.ToString(CultureInfo.CurrentCulture);
				Focus();
			}
		}

		private void NumBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Handles typing one character in front of a lone "0": "0" becomes "70", only the
			// first character is kept so Value is 7, and the caret is placed after it.
			if (e.Changes?.Count == 1 && 
				e.Changes.First().AddedLength == 1 && 
				e.Changes.First().Offset == 0 &&
				Text?.Length == 2 && 
				Text.EndsWith("0"))
			{
				Value = Text.Remove(1).ToDouble();
				Select(1, 0);
				return;
			}
			Value = Text.ToDouble();
		}
	}
}

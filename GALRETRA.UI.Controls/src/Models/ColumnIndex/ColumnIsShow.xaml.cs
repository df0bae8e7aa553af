/*
 * Modal dialog in which the user ticks which grid columns to show. Show builds the window from one
 * ColumnVisibility per column. If OK is chosen it returns the visibilities in the order given, and
 * otherwise it returns null. The window is its own DataContext, and its two commands only set
 * DialogResult, which ends ShowDialog.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace GALRETRA.UI.Controls.Models.ColumnIndex
{
    /// <summary>
    /// ColumnIsShow.xaml 的交互逻辑
    /// </summary>
    public partial class ColumnIsShow : WindowBase
    {
        public ColumnIsShow(IEnumerable<ColumnVisibility> headers)
        {
            InitializeComponent();

            // ToList fixes the input order, so the returned list lines up with the caller's column
            // positions.
            this.Headers = headers.ToList();
            this.DataContext = this;
        }

        public List<ColumnVisibility> Headers { get; set; }

        RelayCommand okCommand;
        public System.Windows.Input.ICommand OkCommand => okCommand ?? (okCommand = new RelayCommand(Ok));

        RelayCommand cancelCommand;
        public System.Windows.Input.ICommand CancelCommand => cancelCommand ?? (cancelCommand = new RelayCommand(Cancel));

        internal static List<Visibility> Show(IEnumerable<ColumnVisibility> headers)
        {
            var window = new ColumnIsShow(headers);

            if (window.ShowDialog() == true)
            {
                return window.Headers.Select(i => i.Visibility).ToList();
            }
            return null;
        }

        private void Ok()
        {
            this.DialogResult = true;
        }

        private void Cancel()
        {
            this.DialogResult = false;
        }
    }

    public class ColumnVisibility
    {
        public ColumnVisibility(
            object header,
            Visibility visibility,
            Visibility controlVisibility = Visibility.Visible)
        {
            this.Header = header;
            this.Visibility = visibility;
            this.ControlVisibility = controlVisibility;
        }
        public object Header { get; set; }
        public Visibility Visibility { get; set; }
        /// <summary>
        /// Hidden reads as not shown, and setting false always writes Collapsed, never Hidden.
        /// </summary>
        public bool IsShow
        {
            get => Visibility == Visibility.Visible;
            set => Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }
        /// <summary>
        /// Defaults to Visible and is only stored here, for the dialog's bindings.
        /// </summary>
        public Visibility ControlVisibility { get; set; }
    }
}

using System;
using System.Windows.Controls;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// One value offered for ticking in a column filter; ContentString is the text the owning
    /// filter makes of it.
    /// </summary>
    public class CheckFilter : NotifyPropertyChanged
    {
        private readonly IFilter owner;
        private object content;
        private bool isChecked;

        public CheckFilter(IFilter owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Static, so it fires for entries of every filter; handlers check the sender.
        /// </summary>
        public static event Action<CheckFilter, bool> IsCheckedChanged;

        public object Content
        {
            get { return content; }
            set
            {
                Set(() => Content, ref content, value);
                RaisePropertyChanged(() => ContentString);
            }
        }

        public string ContentString => owner.Converter(Content);

        public DataGridColumn DataGridColumn { get; set; }

        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                if (Set(() => IsChecked, ref isChecked, value))
                {
                    IsCheckedChanged?.Invoke(this, value);
                }
            }
        }

        public void Clear()
        {
            // Writes through Set directly, so IsCheckedChanged is not raised.
            Set(() => IsChecked, ref isChecked, false);
        }
    }
}

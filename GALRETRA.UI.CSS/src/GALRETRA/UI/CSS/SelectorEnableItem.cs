/*
 * Holds a bindable content value together with enabled and selected flags, each kept in a backing
 * field and assigned through the base Set helper.
 */
namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// 可选择 选择项 泛型
    /// 注意:T必须重写ToString
    /// </summary>
    public class SelectorEnableItem<T> : NotifyPropertyChanged
    {
        private T content;
        public T Content { get { return content; } set { Set(() => Content, ref content, value); } }

        private bool isEnabled;
        public bool IsEnabled { get { return isEnabled; } set { Set(() => IsEnabled, ref isEnabled, value); } }

        private bool isSelected;
        public bool IsSelected { get { return isSelected; } set { Set(() => IsSelected, ref isSelected, value); } }
    }
}

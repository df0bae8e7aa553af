/*
 * Wraps a content value with an optional display name and a toggle command. Running
 * ChangeIsSelected flips IsSelected and then raises the static OnSelectedChanged event with the
 * item and its new state, so a handler on one closed type T hears from every item of that type.
 * Setting IsSelected directly raises no event unless RaiseOnSelectedChanged is called.
 */
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// 可选择 选择项 泛型
    /// 注意:T必须重写ToString
    /// </summary>
    public class SelectorItem<T> : NotifyPropertyChanged
    {
        public static event Action<SelectorItem<T>, bool> OnSelectedChanged;
        public SelectorItem()
        {
            ChangeIsSelected = new RelayCommand(DoChangeIsSelected);
        }
        public SelectorItem(T content) : this()
        {
            Content = content;
        }
        public SelectorItem(T content, string displayName) : this(content)
        {
            DisplayName = displayName;
        }

        /// <summary>
        /// 显示名称
        /// </summary>
        public string DisplayName { get; set; }

        public RelayCommand ChangeIsSelected { get; set; }
        private T content;
        public T Content
        {
            get { return content; }
            set
            {
                // OnContentChanged runs on every assignment, including the constructor's, so an
                // override runs before a derived constructor body.
                Set(() => Content, ref content, value); OnContentChanged(value);
            }
        }
        private bool isSelected;
        public bool IsSelected { get { return isSelected; } set { Set(() => IsSelected, ref isSelected, value); } }
        public virtual void OnContentChanged(T value) { }
        public void RaiseOnSelectedChanged()
        {
            OnSelectedChanged?.Invoke(this, IsSelected);
        }
        private void DoChangeIsSelected()
        {
            IsSelected = !IsSelected;
            RaiseOnSelectedChanged();
        }
    }

}

/*
 * Tree node view model with a three-state check: true, false, or null when only some children are
 * checked. Every node listens to one program-wide static event through a weakly held handler and
 * recomputes its own state when a direct child reports a change. Setting IsSelected raises both
 * static events, while SetIsSelected raises only the preview one, so a parent can push a state
 * down to its children without recalculating itself from them. Three commands toggle a DataGrid's
 * selected rows or push a state to the direct children.
 */
using Chloe.Annotations;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Linq;
using System.Windows.Controls;

namespace GALRETRA.UI.Framework
{
    /// <summary>
    /// 树形控件子节点
    /// </summary>
    public class NodeSelectable<T> : BaseViewModel where T : NodeSelectable<T>
    {
        private DispatcherObservableCollection<T> children = new DispatcherObservableCollection<T>();
        private bool? isSelected = false;

        public NodeSelectable()
        {
            ChangeCheckCommand = new RelayCommand<DataGrid>(DoChangeCheckCommand, RelayCommandType.Undefined);
            ChangeCheckCommand1 = new RelayCommand<T>(DoChangeCheckCommand1, RelayCommandType.Undefined);
            ChangeCheckCommand2 = new RelayCommand<bool>(DoChangeCheckCommand2, RelayCommandType.Undefined);

            // The event is static, so the handler holds the node weakly and removes itself once
            // the node is collected; the event does not keep dropped nodes alive.
            var weakNode = new WeakReference<NodeSelectable<T>>(this);
            // Declared as null first so the lambda can refer to itself when it unsubscribes.
            IsSelectedChangedHandler onChildIsSelectedChanged = null;
            onChildIsSelectedChanged = (sender, e) =>
            {
                if (weakNode.TryGetTarget(out var node))
                {
                    node.OnChildIsSelectedChanged(sender, e);
                }
                else
                {
                    OnIsSelectedChanged -= onChildIsSelectedChanged;
                }
            };
            OnIsSelectedChanged += onChildIsSelectedChanged;
        }

        #region Events

        /// <summary>
        /// 整个程序统一事件
        /// </summary>
        public static event IsSelectedChangedHandler OnIsSelectedChanged;

        /// <summary>
        /// 整个程序统一事件
        /// </summary>
        public static event IsSelectedChangedHandler PreviewOnIsSelectedChanged;

        #endregion Events

        /// <summary>
        /// 改变DataGrid中选中项状态
        /// </summary>
        [NotMapped]
        public RelayCommand<DataGrid> ChangeCheckCommand { get; set; }


        /// <summary>
        /// 改变树节点选中状态
        /// </summary>
        [NotMapped]
        public RelayCommand<T> ChangeCheckCommand1 { get; set; }

        /// <summary>
        /// 改变树节点选中状态2
        /// </summary>
        [NotMapped]
        public RelayCommand<bool> ChangeCheckCommand2 { get; set; }

        [NotMapped]
        public DispatcherObservableCollection<T> Children
        {
            set
            {
                Set(() => Children, ref children, value, false);
                // A new collection sets the node's state directly and raises no selection events:
                // all checked gives true, none gives false, a mix gives null. An empty collection
                // gives true, because 0 equals the count.
                var checkedChildrenCount = Children.Count(i => i.IsSelected.GetValueOrDefault());
                var childrenCheckState = checkedChildrenCount == Children.Count ? true : checkedChildrenCount == 0 ? false : default(bool?);

                Set(() => IsSelected, ref isSelected, childrenCheckState, false);
            }
            get
            {
                return children;
            }
        }

        [NotMapped]
        public bool? IsSelected
        {
            set
            {
                // Both events receive null as false, and the preview event fires before the one
                // that parents listen to.
                Set(() => IsSelected, ref isSelected, value, false);
                PreviewOnIsSelectedChanged?.Invoke(this, value.GetValueOrDefault());
                // Each parent then recomputes through OnChildIsSelectedChanged and writes its
                // field directly, so the change travels only one level up.
                OnIsSelectedChanged?.Invoke(this, value.GetValueOrDefault());
            }
            get
            {
                return isSelected;
            }
        }

        [NotMapped]
        public T Parent { set; get; }

        public void SetIsSelected(bool _isSelected)
        {
            // Only the preview event fires, so the parent is not recomputed from this child.
            Set(() => IsSelected, ref isSelected, _isSelected, false);
            PreviewOnIsSelectedChanged?.Invoke(this, _isSelected);
        }

        /// <summary>
        /// 改变DataGrid的IsSelected
        /// </summary>
        private void DoChangeCheckCommand(DataGrid obj)
        {
            // Every selected row takes the opposite of the current item's state: true becomes
            // false, false becomes true, and null stays null.
            var firstIsChecked = (obj.SelectedItem as T).IsSelected;

            foreach (T item in obj.SelectedItems)
            {
                item.IsSelected = firstIsChecked == null ? null : new bool?(!firstIsChecked.Value);
            }
        }

        /// <summary>
        /// 改变树形IsSelected可由其他程序中触发
        /// </summary>
        private void DoChangeCheckCommand1(T t)
        {
            if (!Children.IsEmpty())
            {
                // Copies t's state, with null as false, onto the direct children only;
                // grandchildren are not changed.
                Children.ForEach(i =>
                {
                    i.SetIsSelected(t.IsSelected.GetValueOrDefault());
                });
            }
        }

        private void DoChangeCheckCommand2(bool obj)
        {
            if (!Children.IsEmpty())
            {
                Children.ForEach(i =>
                {
                    i.SetIsSelected(obj);
                });
            }
        }

        private void OnChildIsSelectedChanged(object sender, bool e)
        {
            var item = sender as T;
            // Every node receives every change, so senders that are not direct children are
            // ignored.
            if (item == null || Children.IsEmpty() || !Children.Contains(item))
            {
                return;
            }

            //只有自己和直接子节点可以改变IsSelected状态
            var selectedCount = Children.Count(i => i.IsSelected.GetValueOrDefault());
            // Two of three children checked gives null. Unlike the Children setter, this tests for
            // zero before testing for all, but an empty list has already returned above.
            var selectedState = selectedCount == 0 ? false : selectedCount == Children.Count ? true : default(bool?);

            Set(() => IsSelected, ref isSelected, selectedState, false);
        }
    }
}

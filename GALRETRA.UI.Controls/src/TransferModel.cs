/*
 * Drives a filterable, checkable list. Source holds every SelectorItem, ItemsSource holds those
 * the predicate accepts for the current Filter text, and IsSelectedAll is a three-state check-all
 * flag. Setting Source or Filter rebuilds ItemsSource through Filt. A static SelectorItem event
 * keeps IsSelectedAll in step when single items are toggled. The check-all commands change only
 * visible items, so hidden items keep their state.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class TransferModel<T> : NotifyPropertyChanged
    {

        string filter;
        readonly Func<T, string, bool> predicate;

        /// <summary>
        /// Null means some, but not all, visible items are checked.
        /// </summary>
        bool? isSelectedAll = false;
        List<SelectorItem<T>> source = new List<SelectorItem<T>>();
        List<SelectorItem<T>> itemsSource = new List<SelectorItem<T>>();

        public TransferModel(Func<T, string, bool> predicate)
        {
            this.predicate = predicate;
            this.SelectedAll = new RelayCommand(DoSelectedAll);
            // The event is static, so every TransferModel of the same T hears every item;
            // Contains limits the response to items from this model's Source. The handler holds
            // the model weakly and removes itself once the model is collected, so the event does
            // not keep dropped models alive.
            var weakModel = new WeakReference<TransferModel<T>>(this);
            Action<SelectorItem<T>, bool> onSelectedChanged = null;
            onSelectedChanged = (sender, e) =>
            {
                if (!weakModel.TryGetTarget(out var model))
                {
                    SelectorItem<T>.OnSelectedChanged -= onSelectedChanged;
                }
                else if (model.Source.Contains(sender))
                {
                    // Only visible items are counted. Example: with 3 visible and 1 checked, the
                    // flag becomes null. With 0 or 3 checked it takes the first item's state, and
                    // it is also null when nothing is visible.
                    if (model.ItemsSource.Any(i => i.IsSelected) && model.ItemsSource.Count(i => i.IsSelected) < model.ItemsSource.Count())
                    {
                        model.IsSelectedAll = null;
                    }
                    else
                    {
                        model.IsSelectedAll = model.ItemsSource.FirstOrDefault()?.IsSelected;
                    }
                }
            };
            SelectorItem<T>.OnSelectedChanged += onSelectedChanged;
            this.ChangeCheckAllCommand = new RelayCommand(DoChangeCheckAllCommand);
            this.ChangeCheckCommand = new RelayCommand<SelectorItem<T>>(DoChangeCheckCommand);
        }

        public RelayCommand ChangeCheckAllCommand { get; set; }

        public RelayCommand<SelectorItem<T>> ChangeCheckCommand { get; set; }

        public string Filter
        {
            get
            {
                return filter;
            }
            set
            {
                base.Set(() => this.Filter, ref filter, value);
                // Filt runs after Set, so the predicate sees the new text. The predicate receives
                // Filter as it is, which is null until first set.
                this.Filt();
            }
        }

        public bool? IsSelectedAll
        {
            get
            {
                return isSelectedAll;
            }
            set
            {
                base.Set(() => this.IsSelectedAll, ref isSelectedAll, value);
            }
        }

        public List<SelectorItem<T>> ItemsSource
        {
            get
            {
                return itemsSource;
            }
            set
            {
                base.Set(() => ItemsSource, ref itemsSource, value);
            }
        }

        public RelayCommand SelectedAll { get; set; }
        public List<SelectorItem<T>> Source
        {
            get
            {
                return source;
            }
            set
            {
                base.Set(() => Source, ref source, value);
                this.Filt();
            }
        }

        public void Filt()
        {
            // Keeps Source order and tests each item's Content against the current Filter.
            this.ItemsSource = this.Source.Where(i => this.predicate(i.Content, this.Filter)).ToList();
        }

        /// <summary>
        /// Empties the current lists in place before replacing Source, so anything still holding
        /// the old lists sees them empty. The Source setter then runs Filt, which leaves
        /// ItemsSource empty.
        /// </summary>
        public void Clearr()
        {
            Source?.Clear();
            ItemsSource?.Clear();
            Source = new List<SelectorItem<T>>();
            IsSelectedAll = false;
        }

        private void DoChangeCheckAllCommand()
        {
            // A partial (null) state counts as unchecked, so from it every visible item becomes
            // checked.
            var result = !this.IsSelectedAll.GetValueOrDefault();
            foreach (var item in this.ItemsSource)
            {
                item.IsSelected = result;
            }
            // The flag is assigned after the loop, so it ends at result whatever ran while the
            // items were being set.
            this.IsSelectedAll = result;
        }

        private void DoChangeCheckCommand(SelectorItem<T> obj)
        {
            // The event is raised explicitly after the toggle so the constructor's handler
            // recomputes IsSelectedAll for the model that owns the item.
            obj.IsSelected = !obj.IsSelected;
            obj.RaiseOnSelectedChanged();
        }

        private void DoSelectedAll()
        {
            // A partial (null) state counts as false, so from it every shown item is checked.
            IsSelectedAll = !IsSelectedAll.GetValueOrDefault();
            foreach (var item in this.ItemsSource) 
            {
                item.IsSelected = this.IsSelectedAll ?? false;
            }
        }
    }
}

/*
 * Generic base for list-editing view models. A Framework.DataCoach subscription for lists of T
 * feeds OnSubEvent, which hands each list to DelayNotification; DelayNotification was built with
 * OnValueChanged as its callback. OnValueChanged swaps in a new ItemsSource and selects its first
 * item, and the ItemsSource setter then recomputes FilterResult through DoFilterCommand. The add,
 * delete and update commands route to the abstract DoAdd, DoDelete and DoUpdate, which subclasses
 * implement. Refrush clears EnabledRefrush, and OnValueChanged sets it back to true.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace GALRETRA.UI.Controls
{
    public abstract class BaseDataViewModel<T> : BaseViewModel, Models.IViewRefrush where T : class, new()
    {
        private readonly DelayNotification<List<T>> DelayNotification;

        public BaseDataViewModel()
        {
            // OnValueChanged is registered here as the callback for values later assigned to
            // DelayNotification.Value.
            DelayNotification = new DelayNotification<List<T>>(OnValueChanged, true, 300, true);
            AddCommand = new RelayCommand(() => DoAdd(new T()));
            // Delete and Update can only execute while SelectedItem is non-null. Update passes the
            // result of DeepCloneJson on the selection rather than the selected object itself.
            DeleteCommand = new RelayCommand(() => DoDelete(SelectedItem), () => SelectedItem != null);
            UpdateCommand = new RelayCommand(() => DoUpdate(SelectedItem.DeepCloneJson()), () => SelectedItem != null);
            FilterCommand = new RelayCommand(DoFilterCommand);

            ItemsSource = new DispatcherObservableCollection<T>();
            // InitProperty is abstract and runs from this base constructor, before the subclass
            // constructor body has run.
            InitProperty();
            DoFilterCommand();

            Framework.DataCoach.Instance.SubEvent<T>(OnSubEvent);
        }

        public RelayCommand AddCommand { get; set; }
        public RelayCommand DeleteCommand { get; set; }
        public bool EnabledRefrush { get; set; }
        /// <summary>
        /// Assigning Filter does not refilter by itself; FilterCommand must run to apply it.
        /// </summary>
        public string Filter { get; set; }
        public RelayCommand FilterCommand { get; set; }

        private DispatcherObservableCollection<T> filterResult = new DispatcherObservableCollection<T>();

        public DispatcherObservableCollection<T> FilterResult
        {
            get { return filterResult; }
            set { Set(() => FilterResult, ref filterResult, value); }
        }

        public virtual bool IsUse => true;

        private DispatcherObservableCollection<T> itemsSource = new DispatcherObservableCollection<T>();

        public DispatcherObservableCollection<T> ItemsSource
        {
            get { return itemsSource; }
            set
            {
                Set(() => ItemsSource, ref itemsSource, value);

                DoFilterCommand();
            }
        }

        public virtual Func<T, bool> Predicate { get; }

        private T selectedItem;

        public T SelectedItem
        {
            get { return selectedItem; }
            set { Set(() => SelectedItem, ref selectedItem, value); }
        }

        public RelayCommand UpdateCommand { get; set; }

        public void DoFilterCommand()
        {
            if (Filter.IsEmpty())
            {
                // When unfiltered, FilterResult is the very same collection as ItemsSource; the
                // filtered branch builds a separate collection.
                FilterResult = ItemsSource;
            }
            else
            {
                FilterResult = ItemsSource.Where(Predicate).ToDispatcherObservableCollection();
            }
        }

        public abstract void DoAdd(T item);

        public abstract void DoDelete(T item);

        public abstract void DoUpdate(T item);

        public abstract void InitProperty();

        public virtual void OnValueChanged(List<T> value)
        {
            ItemsSource = value.ToDispatcherObservableCollection();

            // An empty list leaves SelectedItem unchanged, while a list of three items selects the
            // first of them.
            if (!ItemsSource.IsEmpty())
            {
                SelectedItem = ItemsSource.FirstOrDefault();
            }

            EnabledRefrush = true;
        }

        public virtual void Refrush()
        {
            EnabledRefrush = false;
        }

        private void OnSubEvent(List<T> obj) => DelayNotification.Value = obj;
    }
}

/*
 * Shows basket orders held by AppointCenter. At construction the view model subscribes to pushed
 * order updates and then loads the orders already held there. A shared set of order IDs keeps each
 * order in the list once, so an update for an ID that is already listed is dropped and does not
 * replace the row. The query command only calls AppointCenter and never edits the list itself.
 */
namespace GALRETRA.UI.Controls;

using DotNetty.ProCli;
using GALRETRA.Plugin.Appoint;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Windows.Controls;

/// <summary>
/// APBasketOrderView.xaml 的交互逻辑
/// </summary>
public partial class APBasketOrderView : UserControl
{
    public APBasketOrderView()
    {
        InitializeComponent();

        // Each view instance gets its own view model, and that view model subscribes and loads its
        // data inside its constructor.
        DataContext = new APBasketOrderViewModel();
    }
}

public class APBasketOrderViewModel : CSS.BaseViewModel
{
    /// <summary>
    /// 篮子单查询结果
    /// </summary>
    private System.Collections.ObjectModel.ObservableCollection<BasketOrderInfoEx> itemsSource;
    /// <summary>
    /// The collection is created lazily, so bindings and OnOrderInfoChanged never see null, even
    /// when Get found no orders.
    /// </summary>
    public System.Collections.ObjectModel.ObservableCollection<BasketOrderInfoEx> ItemsSource
    {
        get
        {
            if (itemsSource == null)
            {
                itemsSource = new System.Collections.ObjectModel.ObservableCollection<BasketOrderInfoEx>();
            }
            return itemsSource;
        }
        set => Set(() => ItemsSource, ref itemsSource, value);
    }

    /// <summary>
    /// Order IDs already listed. HashSet.Add returns false for a duplicate, and both Get and
    /// OnOrderInfoChanged rely on that to skip repeats.
    /// </summary>
    private HashSet<string> orderIds = new HashSet<string>();

    public System.Windows.Input.ICommand QueryCommand { get; private set; }

    public APBasketOrderViewModel()
    {
        // Subscribes before the initial load. Pushed orders are queued to the dispatcher and
        // checked against the same ID set that Get fills.
        AppointCenter.Instance.Subscribe<BasketOrderInfoEx>(OnOrderInfoChanged);
        QueryCommand = new Prism.Commands.DelegateCommand<object>(OnQuery);
        Get();
    }

    private void OnOrderInfoChanged(BasketOrderInfoEx[] obj)
    {
        // ItemsSource is bound to the view, so pushed batches are applied through the UI
        // dispatcher.
        DispatcherHelper.UIDispatcher.BeginInvoke((System.Threading.ThreadStart)(() =>
        {
            foreach (var item in obj)
            {
                // Newest first: each new order goes to index 0. A batch [A, B] therefore ends up
                // as B, then A, above the older rows.
                if (orderIds.Add(item.Item.OrderID))
                    ItemsSource.Insert(0, item);
            }
        }));
    }

    private void Get()
    {
        var orders = AppointCenter.Instance.Get<BasketOrderInfoEx>();
        // With no orders, ItemsSource is left as it is, which is the lazily created empty
        // collection if nothing was set.
        if (!orders.IsNullOrEmpty<BasketOrderInfoEx>())
        {
            var list = new List<BasketOrderInfoEx>();
            foreach (var item in orders)
            {
                if (orderIds.Add(item.Item.OrderID))
                {
                    list.Add(item);
                }
            }
            // Assigns a whole new collection through the setter. Rows keep the order Get returned,
            // unlike pushed orders, which go on top.
            ItemsSource = new System.Collections.ObjectModel.ObservableCollection<BasketOrderInfoEx>(list);
        }
    }
    private void OnQuery(object o)
    {
        AppointCenter.Instance.AsynQueryBasket();
    }
}

/*
 * Wraps one OrderInfo as a notifying store item keyed by OrderID. Its Descriptor handler adds
 * every detail of each OrderResponse to AppointCenter's store.
 */
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;
using System.Linq;

namespace GALRETRA.Plugin.Appoint
{
    public class OrderInfoEx : NotifyPropertyChanged, IKeyDataBase
    {
        private object content;
        private string key;

        public OrderInfoEx(OrderInfo orderInfo)
        {
            Content = orderInfo;
            // Sets the field directly, so no Key change notification is raised at construction.
            key = orderInfo.OrderID;
        }

        public object Content
        {
            get => content; set
            {
                content = value;
                RaisePropertyChanged(nameof(Content));
            }
        }

        public OrderInfo Item => (OrderInfo)Content;

        public string Key
        {
            get => key; set
            {
                key = value;
                RaisePropertyChanged(nameof(Key));
            }
        }

        public static void Descriptor(ResponseItem responseItem)
        {
            var response = OrderResponse.Parser.ParseFrom(responseItem.Content);
            if (response == null || response.Details == null)
            {
                return;
            }
            // Appends without clearing, unlike the appoint stock handler, so earlier orders
            // remain.
            AppointCenter.Instance.Add(response.Details.Select(x => new OrderInfoEx(x)).ToArray());
        }

        public bool IsNewVersion(IKeyDataBase item)
        {
            // Returns true whatever item is passed.
            return true;
        }
    }
}

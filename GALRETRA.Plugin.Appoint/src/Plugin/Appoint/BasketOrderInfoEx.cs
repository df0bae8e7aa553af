/*
 * Wraps one BasketOrderInfo as a notifying store item keyed by OrderID. Its Descriptor handler
 * adds the details of each BasketOrderResponse to AppointCenter's store.
 */
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;
using System.Linq;

namespace GALRETRA.Plugin.Appoint
{
    public class BasketOrderInfoEx : NotifyPropertyChanged, IKeyDataBase
    {
        private object content;

        public BasketOrderInfoEx(BasketOrderInfo basketOrderInfo)
        {
            Content = basketOrderInfo;
            // Goes through the setter, so a Key change notification is raised during construction.
            Key = basketOrderInfo.OrderID;
        }
        public object Content
        {
            get => content;
            set
            {
                content = value;
                this.RaisePropertyChanged(nameof(Content));
            }
        }

        public BasketOrderInfo Item => (BasketOrderInfo)Content;

        private string key;

        public string Key
        {
            get => key; set
            {
                key = value;
                this.RaisePropertyChanged(nameof(Key));
            }
        }

        public static void Descriptor(ResponseItem responseItem)
        {
            var response = BasketOrderResponse.Parser.ParseFrom(responseItem.Content);
            if (response != null)
            {
                // Nothing is removed first, unlike the appoint stock handler, so earlier basket
                // orders stay in the store.
                AppointCenter.Instance.Add(response.Details.Select(x => new BasketOrderInfoEx(x)).ToArray());
            }
        }

        /// <summary>
        /// Reports every item as newer, whatever is passed in.
        /// </summary>
        public bool IsNewVersion(IKeyDataBase item)
        {
            return true;
        }
    }
}

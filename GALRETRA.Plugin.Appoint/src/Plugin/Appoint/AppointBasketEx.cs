/*
 * Wraps one AppointBasket as a keyed, change-notifying item whose Key is the basket name, and
 * rebuilds AppointCenter's basket data from a query response. Descriptor parses the response
 * content as a QueryBasketResponse, calls Remove for both the basket and basket-detail wrapper
 * types, then adds one AppointBasketEx per basket and one AppointBasketDetailEx per detail.
 */
using System.Linq;
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;

namespace GALRETRA.Plugin.Appoint
{
    public class AppointBasketEx : NotifyPropertyChanged, IKeyDataBase
    {
        public AppointBasketEx(AppointBasket appointBasket)
        {
            Content = appointBasket;
            // Two baskets with the same name get the same Key.
            Key = appointBasket.BasketName;
        }

        public AppointBasket Item
        {
            get { return (AppointBasket)Content; }
        }

        private string key;
        public string Key
        {
            get {
                return key;
            }
            set {
                key = value;
                RaisePropertyChanged("Key");
            }
        }

        private object content;
        public object Content
        {
            get
            {
                return content;
            }
            set
            {
                content = value;
                RaisePropertyChanged("Content");
            }
        }

        public static void Descriptor(ResponseItem responseItem)
        {
            QueryBasketResponse queryBasketResponse = QueryBasketResponse.Parser.ParseFrom(responseItem.Content);
            if (queryBasketResponse == null)
            {
                return;
            }

            AppointCenter.Instance.Remove<AppointBasketEx>();
            AppointCenter.Instance.Remove<AppointBasketDetailEx>();

            //最外层适配器更新
            AppointCenter.Instance.Add<AppointBasketEx>(queryBasketResponse.Baskets.Select(x => new AppointBasketEx(x)).ToArray());

            // Details are added after the baskets, each keyed by basket name, symbol and exchange,
            // so a detail carries its basket's name at the start of its key.
            AppointCenter.Instance.Add<AppointBasketDetailEx>(queryBasketResponse.Details.Select(x => new AppointBasketDetailEx(x)).ToArray());
        }

        public bool IsNewVersion(IKeyDataBase item)
        {
            return true;
        }
    }
}

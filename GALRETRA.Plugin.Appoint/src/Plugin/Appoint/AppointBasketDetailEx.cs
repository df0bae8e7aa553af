/*
 * Wraps one AppointBasketDetail as a keyed, change-notifying item: the constructor stores the
 * record as Content and builds Key from its basket name, symbol and exchange, joined by
 * underscores. Key and Content raise change notifications when set, and Item casts Content back to
 * the detail record.
 */
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;

namespace GALRETRA.Plugin.Appoint
{
    public class AppointBasketDetailEx : NotifyPropertyChanged, IKeyDataBase
    {
        public AppointBasketDetailEx(AppointBasketDetail appointBasketItem)
        {
            Content = appointBasketItem;
            // Example: basket "B1", symbol "S1" and Exchange.Sh give "B1_S1_Sh", because
            // string.Format prints the enum by name.
            Key = string.Format("{0}_{1}_{2}",appointBasketItem.BasketName,appointBasketItem.Symbol,appointBasketItem.Exchange);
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

        public AppointBasketDetail Item
        {
            get { return (AppointBasketDetail)content; }
        }

        public bool IsNewVersion(IKeyDataBase item)
        {
            return true;
        }
    }
}

/*
 * Wraps a self-selected stock for the AppointCenter store and keeps the IsSelf flag on appoint
 * stocks in step with the self list. Descriptor applies add, delete and query responses to the
 * store. It then clears IsSelf on every AppointStockEx and sets it again where a self stock has
 * the same symbol and exchange text. Content and Key raise change notifications when set.
 */
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GALRETRA.Plugin.Appoint
{
    public class SelfStockEx : NotifyPropertyChanged, IKeyDataBase
    {
        private object content;

        public SelfStockEx(SelfStock selfStock)
        {
            this.Content = selfStock;
            // Key joins client ID, symbol and exchange with underscores, so the same symbol on two
            // exchanges or for two clients gives distinct entries.
            this.Key = $"{selfStock.ClientID}_{selfStock.Symbol}_{selfStock.Exchange}";
        }

        public object Content
        {
            get => this.content;
            set
            {
                this.content = value;
                this.RaisePropertyChanged("Content");
            }
        }

        public SelfStock Item => (SelfStock)this.content;

        public string Key
        {
            get => this.key;
            set
            {
                this.key = value;
                this.RaisePropertyChanged("Key");
            }
        }

        #region 静态方法
        private string key;

        public static void Descriptor(ResponseItem responseItem)
        {
            if (responseItem.Type == nameof(AddSelfStockResponse))
            {
                AddSelfStockResponse response = AddSelfStockResponse.Parser.ParseFrom(responseItem.Content);
                if (response != null)
                {
                    AppointCenter.Instance.Add<SelfStockEx>(response.Details.Select(x => new SelfStockEx(x)).ToArray());
                }
            }
            else if (responseItem.Type == nameof(DelSelfStockResponse))
            {
                DelSelfStockResponse response = DelSelfStockResponse.Parser.ParseFrom(responseItem.Content);
                if (response != null)
                {
                    // Removal builds fresh wrappers from the reply details, with keys formed the
                    // same way as on add.
                    AppointCenter.Instance.Remove<SelfStockEx>(response.Details.Select(x => new SelfStockEx(x)).ToArray());
                }
            }
            else if (responseItem.Type == nameof(QuerySelfStockResponse))
            {
                QuerySelfStockResponse response = QuerySelfStockResponse.Parser.ParseFrom(responseItem.Content);
                if (response != null)
                {
                    AppointCenter.Instance.Add<SelfStockEx>(response.Details.Select(x => new SelfStockEx(x)).ToArray());
                }
            }

            // The flag pass runs after any response type, even one that none of the branches
            // matched; with no appoint stocks there is nothing to mark.
            if (AppointCenter.Instance.Get<AppointStockEx>().IsNullOrEmpty())
            {
                return;
            }
            // ToDictionary throws on a duplicate key, so each appoint stock must have a unique
            // symbol plus exchange text.
            Dictionary<string, AppointStockEx> symbolKV = AppointCenter.Instance.Get<AppointStockEx>().ToDictionary(x => x.Item.Symbol + x.Item.Exchange.ToString(), y => y);
            symbolKV.Values.ForEach(x => { x.IsSelf = false; });

            List<SelfStockEx> sItems = AppointCenter.Instance.Get<SelfStockEx>();
            // Flags are cleared before this check, so an empty self-stock list leaves every
            // appoint stock with IsSelf false.
            if (sItems.IsNullOrEmpty())
            {
                return;
            }
            foreach (SelfStockEx item in sItems)
            {
                if (symbolKV.TryGetValue(item.Item.Symbol + item.Item.Exchange.ToString(), out AppointStockEx entity))
                {
                    entity.IsSelf = true;
                }
            }
        }

        public bool IsNewVersion(IKeyDataBase item)
        { 
            return true;
        }
        #endregion
    }
}

/*
 * Wraps one AppointStock as a store item that raises change notifications. Its Descriptor handler
 * swaps every AppointStockEx in AppointCenter's store for the stocks of the latest
 * QueryAppointResponse.
 */
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;
using System;
using System.Linq;

namespace GALRETRA.Plugin.Appoint
{
    public class AppointStockEx : NotifyPropertyChanged, IKeyDataBase
    {
        private object content;
        private string key;
        private bool isSelf;

        public AppointStockEx(AppointStock appointStock)
        {
            Content = appointStock;
            // The key is symbol, lower-cased exchange and stock name joined by dots: symbol
            // 600000, an exchange printing as SH and name ABC give 600000.sh.ABC.
            Key = appointStock.Symbol + "." + appointStock.Exchange.ToString().ToLower() + "." + appointStock.SymbolName;
        }
        public object Content
        {
            get => content; set
            {
                content = value;
                this.RaisePropertyChanged(nameof(Content));
            }
        }

        /// <summary>
        /// The cast throws if Content is later set to anything but an AppointStock.
        /// </summary>
        public AppointStock Item =>(AppointStock)Content;

        public string Key
        {
            get => key; set
            {
                key = value;
                this.RaisePropertyChanged(nameof(Key));
            }
        }
        public object UtilsHelper { get; }

        public bool IsSelf
        {
            get => isSelf; set
            {
                isSelf = value;
                this.RaisePropertyChanged(nameof(IsSelf));
            }
        }

        public static void Descriptor(ResponseItem responseItem)
        {
            var response = QueryAppointResponse.Parser.ParseFrom(responseItem.Content);
            OnImportAppointResponse(response);
        }

        /// <summary>
        /// Removing before adding drops stocks that are absent from this response; a null response
        /// leaves the store unchanged.
        /// </summary>
        public static void OnImportAppointResponse(QueryAppointResponse response)
        {
            if (response == null || response.Details == null)
            {
                return;
            }
            AppointCenter.Instance.Remove<AppointStockEx>();
            AppointCenter.Instance.Add(response.Details.Select(x => new AppointStockEx(x)).ToArray());
        }

        /// <summary>
        /// Returns true for every item passed in.
        /// </summary>
        public bool IsNewVersion(IKeyDataBase item)
        {
            return true;
        }
    }
}

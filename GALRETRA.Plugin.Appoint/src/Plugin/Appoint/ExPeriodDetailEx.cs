/*
 * Wraps one ExPeriodDetail as a notifying store item keyed by OrderID. Its Descriptor handler adds
 * the details of each ExPeriodResponse to AppointCenter's store.
 */
using DotNetty.ProCli;
using GALRETRA.APPOINT.Proto;
using GALRETRA.UI.CSS;
using System.Linq;

namespace GALRETRA.Plugin.Appoint
{
    public class ExPeriodDetailEx : NotifyPropertyChanged, IKeyDataBase
    {
        private string key;
        private object content;

        public ExPeriodDetailEx(ExPeriodDetail detail)
        {
            Content = detail;
            // Assigns the field directly, so unlike Content no Key notification is raised here.
            key = detail.OrderID;
        }
        /// <summary>
        /// Reads the field and casts, so it throws if Content holds another type.
        /// </summary>
        public ExPeriodDetail Item => (ExPeriodDetail)content;

        public string Key
        {
            get => key; set
            {
                key = value;
                RaisePropertyChanged(nameof(Key));
            }
        }

        public object Content
        {
            get => content; set
            {
                content = value;
                RaisePropertyChanged(nameof(Content));
            }
        }

        public static void Descriptor(ResponseItem responseItem)
        {
            // Envelopes of any other type are ignored before parsing.
            if (responseItem.Type != nameof(ExPeriodResponse))
            {
                return;
            }
            var response = ExPeriodResponse.Parser.ParseFrom(responseItem.Content);
            if (response != null)
            {
                // Appends without removing earlier entries.
                AppointCenter.Instance.Add(response.Details.Select(x => new ExPeriodDetailEx(x)).ToArray());
            }
        }

        public bool IsNewVersion(IKeyDataBase item)
        {
            // Returns true for every item.
            return true;
        }
    }
}

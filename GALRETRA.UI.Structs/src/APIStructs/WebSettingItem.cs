/*
 * Stores one network endpoint setting as a Chloe table row with a GUID text key. Each setter of
 * the bindable properties raises the static OnWebSettingChanged event with the changed item, so
 * one handler can observe every instance.
 */
using Chloe.Annotations;
using System;

namespace GALRETRA.UI.Structs.APIStructs
{
    [Table]
    public class WebSettingItem : GALRETRA.UI.CSS.BaseViewModel
    {
        private bool isSelected;
        private OperatorType operatorType;
        private int port;
        private WebType webType;
        private WebDeskType webDeskType;
        [Column(IsPrimaryKey = true)]
        public string ID { get; set; }

        /// <summary>
        /// Reads are trimmed of surrounding whitespace, while the field keeps the text as given; a
        /// null value reads as null.
        /// </summary>
        public string IP
        {
            get { return ip?.Trim(); }
            set
            {
                // The event is raised after each assignment, whatever Set did with the value.
                Set(() => IP, ref ip, value);
                OnWebSettingChanged?.Invoke(this);
            }
        }

        /// <summary>
        /// Unlike the other properties, changes here raise no event.
        /// </summary>
        public bool IsReadOnly { get; set; }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                Set(() => IsSelected, ref isSelected, value);
                OnWebSettingChanged?.Invoke(this);
            }
        }

        public OperatorType OperatorType
        {
            get { return operatorType; }
            set
            {
                Set(() => OperatorType, ref operatorType, value);
                OnWebSettingChanged?.Invoke(this);
            }
        }

        public int Port
        {
            get { return port; }
            set
            {
                Set(() => Port, ref port, value);
                OnWebSettingChanged?.Invoke(this);
            }
        }

        public WebDeskType WebDeskType
        {
            get { return webDeskType; }
            set
            {
                Set(() => WebDeskType, ref webDeskType, value);
                OnWebSettingChanged?.Invoke(this);
            }
        }

        public WebType WebType
        {
            get { return webType; }
            set
            {
                Set(() => WebType, ref webType, value);
                OnWebSettingChanged?.Invoke(this);
            }
        }
        private string ip = "0.0.0.0";
        public WebSettingItem()
        {
            // Each new item gets a fresh GUID string as its key.
            ID = Guid.NewGuid().ToString();
        }
        /// <summary>
        /// Because it is static, handlers receive changes from all instances and stay attached
        /// until removed.
        /// </summary>
        public static event Action<WebSettingItem> OnWebSettingChanged;
    }
}

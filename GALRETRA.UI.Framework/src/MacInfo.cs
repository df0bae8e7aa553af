/*
 * Wraps one network interface as a selectable entry holding its name and its MAC as
 * colon-separated hex pairs. Any change to IsSelected on any instance raises the one static
 * OnMacInfoChanged event.
 */
using GALRETRA.UI.CSS;
using System;

namespace GALRETRA.UI.Framework
{
    public class MacInfo : NotifyPropertyChanged
    {
        public MacInfo(System.Net.NetworkInformation.NetworkInterface networkInterface)
        {
            Mac = GetMacAddress(networkInterface);
            Name = networkInterface.Name;
        }

        bool isSelected;

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                Set(() => IsSelected, ref isSelected, value);
                // Raised on every set, even when the value is unchanged, so listeners run again
                // each time.
                OnMacInfoChanged?.Invoke(this);
            }
        }

        public string Mac { get; set; }

        public string Name { get; set; }

        internal void SetSelected()
        {
            IsSelected = true;
        }

        /// <summary>
        /// 当Mac信息选择变化
        /// </summary>
        public static event Action<MacInfo> OnMacInfoChanged;
        static string GetMacAddress(System.Net.NetworkInformation.NetworkInterface nic)
        {    // macid 
            return BitConverter.ToString(nic.GetPhysicalAddress().GetAddressBytes()).Replace("-", ":");
        }
    }
}

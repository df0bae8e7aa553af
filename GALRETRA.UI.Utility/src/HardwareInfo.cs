using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace GALRETRA.UI.Utility
{
    /// <summary>
    /// Identifiers of this computer, sent with the login. A value that cannot be read is "".
    /// </summary>
    public static class HardwareInfo
    {
        /// <summary>
        /// The MAC as Machine.GetMacAddress gives it ("unknow" when it cannot be read).
        /// </summary>
        public static string MacId()
        {
            return Machine.GetMacAddress();
        }

        /// <summary>
        /// The IPv4 address of the first working network adapter; null when there is none.
        /// </summary>
        public static string InternetAddress()
        {
            try
            {
                return UpAdapters()
                    .SelectMany(i => i.GetIPProperties().UnicastAddresses)
                    .Select(i => i.Address)
                    .FirstOrDefault(i => i.AddressFamily == AddressFamily.InterNetwork)?.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The serial number of the first hard disk.
        /// </summary>
        public static string DiskId()
        {
            return Wmi("SELECT SerialNumber FROM Win32_DiskDrive", "SerialNumber");
        }

        public static string CpuId()
        {
            return Wmi("SELECT ProcessorId FROM Win32_Processor", "ProcessorId");
        }

        public static string ComputerName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// The serial number of a volume, given by its drive letter ("C" or "C:").
        /// </summary>
        public static string VolumeSerialNumber(string drive)
        {
            try
            {
                using (var disk = new ManagementObject($"Win32_LogicalDisk.DeviceID=\"{drive.TrimEnd(':', '\\')}:\""))
                {
                    return disk["VolumeSerialNumber"]?.ToString().Trim() ?? string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static NetworkInterface[] UpAdapters()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(i => i.OperationalStatus == OperationalStatus.Up && i.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .ToArray();
        }

        /// <summary>
        /// The first non-empty value of the property among the objects the query finds.
        /// </summary>
        private static string Wmi(string query, string property)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher(query))
                {
                    return searcher.Get().Cast<ManagementBaseObject>()
                        .Select(i => i[property]?.ToString().Trim())
                        .FirstOrDefault(i => !string.IsNullOrEmpty(i)) ?? string.Empty;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}

/*
 * Reads hardware and display details of the current Windows machine through WMI and Windows Forms.
 * GetMachineCode hashes the baseboard description from GetMainBoardInfo with MD5, using the MAC
 * address from GetMacAddress when that description is empty. The WMI helpers return fixed or empty
 * text on failure instead of throwing.
 */
using System;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace GALRETRA.UI.Utility
{
    public class Machine
    {
        public static string GetMacAddress()
        {
            try
            {
                using (var mc = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                {
                    var result = "";
                    using (ManagementObjectCollection moc = mc.GetInstances())
                    {
                        // Takes the MAC of the first IP-enabled adapter in WMI enumeration order;
                        // the result stays empty when none is enabled, and any exception returns
                        // the fixed fallback text.
                        foreach (ManagementObject mo in moc.Cast<ManagementObject>().Where(mo => (bool)mo["IPEnabled"]))
                        {
                            result = mo["MacAddress"].ToString();
                            break;
                        }

                    }
                    return result;
                }
            }
            catch
            {
                return "unknow";
            }
        }

        public static string GetMachineCode()
        {
            var machineId = string.Empty;
            try
            {
                using (var md5 = MD5.Create())
                {
                    var mainboardInfo = GetMainBoardInfo();
                    if (string.IsNullOrEmpty(mainboardInfo))
                    { mainboardInfo = GetMacAddress(); }
                    // Each of the 16 hash bytes is appended as two uppercase hex digits (e.g. 0x0A
                    // as "0A"), giving 32 characters.
                    machineId = md5.ComputeHash(Encoding.UTF8.GetBytes(mainboardInfo)).Aggregate(machineId, (current, t) => current + t.ToString("X2"));
                }

            }
            catch
            {
            }
            finally
            {
                // Only stays empty if an exception occurred before the hash was built, in which
                // case the fixed text is returned.
                if (machineId.Trim() == string.Empty)
                {
                    machineId = "No Bios Info";
                }
            }

            return machineId;
        }

        public static string GetMainBoardInfo()
        {
            try
            {
                using (var moSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard"))
                {
                    var sb = new StringBuilder();
                    foreach (var obj in moSearcher.Get())
                    {
                        // Appends one Manufacturer;Product;SerialNumber group per board, with no
                        // separator between boards; null properties append nothing.
                        sb.Append(obj["Manufacturer"]).Append(";").Append(obj["Product"]).Append(";").Append(obj["SerialNumber"]);

                    }

                    return sb.ToString();
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取屏幕分辨率
        /// </summary>
        /// <remarks>Windows.Forms</remarks>
        public static string GetScreenResolution()
        {
            // Reports only the primary screen, as width*height in pixels, e.g. "1920*1080".
            return $"{Screen.PrimaryScreen.Bounds.Width}*{Screen.PrimaryScreen.Bounds.Height}";
        }
    }
}

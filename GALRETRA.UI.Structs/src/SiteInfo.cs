/*
 * Notifying view-model for one client site, holding the site name, network addresses and port,
 * MAC, disk and other machine fields, each set through BaseViewModel's Set. Mac is normalized by
 * removing spaces both when it is set and when it is read. ToString gives a compact summary of
 * five of the fields.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace GALRETRA.UI.Structs
{
    public class SiteInfo : BaseViewModel
    {
        /// <summary>
        /// Remark defaults to an empty string; the other machine fields (Cpu, Vol, Pcn, Pi, Iip,
        /// Iport) are left null or zero.
        /// </summary>
        public SiteInfo(string siteName, string ip, string mac, string disk, string remark = "")
        {
            SiteName = siteName;
            Ip = ip;
            Mac = mac;
            Disk = disk;
            Remark = remark;
        }

        /// <summary>
        /// Leaves every field null or zero; the properties are then filled through their setters.
        /// </summary>
        public SiteInfo()
        {

        }

        string pcn;
        string cpu;
        string vol;
        string iip;
        int iport;
        string ip;
        string mac;
        string disk;
        string pi;
        string siteName;
        string remark;

        public string Cpu
        {
            get { return cpu; }
            set
            {
                Set(() => Cpu, ref cpu, value);
            }
        }
        public string Disk
        {
            get { return disk; }
            set
            {
                Set(() => Disk, ref disk, value);
            }
        }

        public string Iip
        {
            get { return iip; }
            set
            {
                Set(() => Iip, ref iip, value);
            }
        }

        public string Ip
        {
            get { return ip; }
            set
            {
                Set(() => Ip, ref ip, value);
            }
        }

        public int Iport
        {
            get { return iport; }
            set
            {
                Set(() => Iport, ref iport, value);
            }
        }

        public string Mac
        {
            get
            {
                // The getter repeats the strip and writes the result back to the field without
                // notifying, so a value that reached the field with spaces is still read without
                // them.
                if (!mac.IsEmpty() && mac.Contains(" "))
                {
                    mac = mac.Replace(" ", "");
                }
                return mac;
            }
            set
            {
                // Only the space character is removed: "AA BB CC" becomes "AABBCC", but tabs,
                // hyphens and colons stay.
                if (!value.IsEmpty() && value.Contains(" "))
                {
                    value = value.Replace(" ", "");
                }
                Set(() => Mac, ref mac, value);
            }
        }

        public string Pcn
        {
            get { return pcn; }
            set
            {
                Set(() => Pcn, ref pcn, value);
            }
        }

        public string Pi
        {
            get { return pi; }
            set
            {
                Set(() => Pi, ref pi, value);
            }
        }

        public string Remark
        {
            get { return remark; }
            set
            {
                Set(() => Remark, ref remark, value);
            }
        }

        public string SiteName
        {
            get { return siteName; }
            set
            {
                Set(() => SiteName, ref siteName, value);
            }
        }

        /// <summary>
        /// Plain auto property excluded from JSON, so it raises no change notification and is lost
        /// on a JSON round trip.
        /// </summary>
        [JsonIgnore]
        public int UserID { get; set; }

        public string Vol
        {
            get { return vol; }
            set
            {
                Set(() => Vol, ref vol, value);
            }
        }

        /// <summary>
        /// Cpu, Vol, Pcn, Pi, Iip, Iport and UserID are not included.
        /// </summary>
        public override string ToString()
        {
            return "SiteInfo{siteName='" + SiteName + "', ip='" + Ip + "', mac='" + Mac + "', disk='" + Disk + "', remark='" + Remark + "'}";
        }
    }
}

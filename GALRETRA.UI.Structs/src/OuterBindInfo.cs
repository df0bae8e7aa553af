/*
 * A bind type and URL with change notification. ToString gives the type's description, a colon and
 * the URL, which SysTradeProcess joins into OuterBindString.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Structs
{
    public class OuterBindInfo : BaseViewModel
    {
        BindType type;
        string url;

        public BindType Type
        {
            get { return this.type; }
            set { this.Set(() => Type, ref this.type, value); }
        }

        public string Url
        {
            get { return this.url; }
            set { this.Set(() => Url, ref this.url, value); }
        }

        public override string ToString()
        {
            return $"{this.type.GetDescription()}:{this.url}";
        }
    }
}

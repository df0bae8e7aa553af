/*
 * Holds a client's login and market web settings, proxy address, password, text, user name and MAC
 * address.
 */
using GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Structs
{
    public class ClientUserInfo
    {
        public WebSettingItem LoginWebSetting { get; set; }

        public WebSettingItem MarketWebSetting { get; set; }

        public string ProxyAddress { get; set; }

        public string Pwd { get; set; }

        public string Text { get; set; }

        public int UserName { get; set; }
        public string Mac { get; set; }
    }
}

/*
 * Holds the list of login and market server entries, the proxy settings and the chosen network
 * card, and keeps them in step with the durable SQLite store through one lazily built instance.
 * The constructor loads the stored rows and the user config. It rebuilds the read-only built-in
 * entries from config keys and merges them into the stored rows by position. It then lists the
 * active network interfaces and selects the saved MAC. Views read LoginWebSettings and
 * MarketWebSettings, which filter by the current WebDeskType. Static events from items and MacInfo
 * write changes back to the store.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows;

namespace GALRETRA.UI.Framework
{
    ///<summary>网络服务器配置管理</summary>
    public class WebSettingManager : BaseViewModel
    {
        #region field

        /// <summary>
        /// 网络服务器配置项
        /// </summary>
        readonly List<WebSettingItem> WebSettings = new List<WebSettingItem>();

        private static WebSettingManager instance; //单实例

        #endregion

        private WebSettingManager()
        {
            #region 设计器环境不初始化

            // In the designer the constructor stops here, so commands, lists and NetworkInterfaces
            // stay null.
            if (System.DesignerHelper.IsInDesignModeStatic) //不在设计器状态才初始化（设计器环境不初始化）
            {
                return;
            }

            #endregion

            WebDeskTypeLIst = LinqExtend.Enums<WebDeskType>(this).ToList();
            OperatorTypeList = LinqExtend.Enums<OperatorType>(this).ToList();
            AddLoginWebSettingCommand = new RelayCommand(() =>
            {
                string message;
                // The new entry takes the current desk type, and IP and Port keep their defaults.
                // Add refuses it if an entry with the same four key fields already exists.
                if (!Add(new WebSettingItem { WebType = WebType.Login, WebDeskType = WebDeskType ,}, out message))
                {
                    Toast.Show(message);
                }
            });
            AddMarketWebSettingCommand = new RelayCommand(() =>
            {
                string message;
                if (!Add(new WebSettingItem { WebType = WebType.Market, WebDeskType = WebDeskType }, out message))
                {
                    Toast.Show(message);
                }
            });
            DeleteWebSettingCommand = new RelayCommand<WebSettingItem>(web =>
            {
                if (MessageBoxEx.Show(string.Format("是否要删除[{0}]  IP:[{1}]  端口:[{2}]?", web.WebType.GetDescription(),web.IP,web.Port), MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
                {
                    Remove(web);
                }
            }, web => web != null && !web.IsReadOnly);
            // Both events are static, and this runs once per singleton, so the handlers stay
            // attached for the life of the process.
            WebSettingItem.OnWebSettingChanged += WebSetting_OnWebSettingChanged;
            MacInfo.OnMacInfoChanged += MacInfo_OnMacInfoChanged;
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<WebSettingItem>();
            var webSettingConfigs = SqliteHelper.Instance(DBFileType.Durable).QueryList<WebSettingItem>().ToList();
            var userConfig = SqliteHelper.Instance(DBFileType.Durable).Query<UserConfig>();
            // When a row exists, its values are loaded. Setting the two proxy properties runs
            // SaveUserConfig, which rewrites that same row. webDeskType is set through its field,
            // so the setter's DataCoach call and list notifications are skipped.
            if (userConfig != null)
            {
                IsProxyAddress = userConfig.IsProxyAddress;
                ProxyAddress = userConfig.ProxyAddress;
                webDeskType = userConfig.WebDeskType;
            }
            else
            {
                userConfig = new UserConfig();
                // This row must exist before SaveUserConfig or the MAC handler run, because both
                // query it without a null check.
                SqliteHelper.Instance(DBFileType.Durable).Add(userConfig, false);
            }

            #region TEMP

            var newWebSettingItems = new List<WebSettingItem>();
            // One read-only entry is built for each operator, server type and desk type
            // combination, in that nested order. The stored rows are matched against that order
            // later.
            foreach (var operatorType in LinqExtend.Enums<OperatorType>(this))
            {
                foreach (var webType in LinqExtend.Enums<WebType>(this))
                {
                    foreach (var deskType in LinqExtend.Enums<WebDeskType>(this))
                    {
                        // The config value is expected as "host:port" under the key
                        // "{operator}_{webType}_{deskType}". A missing or empty value yields IP
                        // null and Port 0.
                        var config = ConfigManagerHelper.GetValue<string>(string.Format("{0}_{1}_{2}", operatorType, webType, deskType));
                        if (config == string.Empty)
                        {
                            config = null;
                        }
                        newWebSettingItems.Add(new WebSettingItem { IP = config?.Split(':')[0], Port = config?.Split(':')[1].ToInt32(0) ?? 0, IsSelected = false, WebType = webType, OperatorType = operatorType, WebDeskType = deskType, IsReadOnly = true });
                        // The search covers the whole list, so for each server and desk type pair
                        // it finds the entry built for the first operator type and marks it
                        // selected again.
                        var webSettingItem = newWebSettingItems.FirstOrDefault(i => i.WebType == webType && i.WebDeskType == deskType);
                        if (webSettingItem != null)
                        {
                            webSettingItem.IsSelected = true;
                        }
                    }
                }
            }
            // On first run the built-in entries become the stored rows.
            if (webSettingConfigs.IsEmpty())
            {
                webSettingConfigs.AddRange(newWebSettingItems);
                SqliteHelper.Instance(DBFileType.Durable).AddList(newWebSettingItems, false);
            }
            else
            {

                // Rows are compared by index, not by key. Row i is given the IP and Port of the
                // i-th built entry, and only changed rows are written.
                for (int i = 0; i < Math.Min(newWebSettingItems.Count, webSettingConfigs.Count); i++)
                {
                    if (webSettingConfigs[i].IP != newWebSettingItems[i].IP || webSettingConfigs[i].Port != newWebSettingItems[i].Port)
                    {
                        webSettingConfigs[i].IP = newWebSettingItems[i].IP;
                        webSettingConfigs[i].Port = newWebSettingItems[i].Port;
                        SqliteHelper.Instance(DBFileType.Durable).Update(webSettingConfigs[i], false);
                    }
                }
                // Built-ins added since the rows were stored are stored as on first run.
                var addedWebSettingItems = newWebSettingItems.Skip(webSettingConfigs.Count).ToList();
                if (addedWebSettingItems.Any())
                {
                    webSettingConfigs.AddRange(addedWebSettingItems);
                    SqliteHelper.Instance(DBFileType.Durable).AddList(addedWebSettingItems, false);
                }
            }
            #endregion
            WebSettings = webSettingConfigs;

            // Only interfaces that are up and that report a non-empty MAC are offered.
            NetworkInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().Where(i=> i.OperationalStatus == OperationalStatus.Up).Select(i => new MacInfo(i)).Where(i=> !i.Mac.IsEmpty()).ToList();
            var mac = userConfig?.SelectedMac;
            // With no saved choice, the MAC from HardwareInfo is used. If no listed interface
            // matches, nothing is selected.
            if (mac.IsEmpty())
            {
                mac = HardwareInfo.MacId();
            }
            // Selecting raises OnMacInfoChanged, whose handler was attached above. It reads
            // NetworkInterfaces, which must already be assigned, and saves the MAC into the user
            // config.
            NetworkInterfaces.FirstOrDefault(i=> i.Mac == mac)?.SetSelected();
        }
        /// <summary>
        /// 单例 实例
        /// </summary>
        public static WebSettingManager Instance
        {
            // Built on the first read and then reused. The first read runs all the database work
            // in the constructor.
            get { return instance ?? (instance = new WebSettingManager()); }
        }

        /// <summary>
        /// 添加服务器配置项命令(登录)
        /// </summary>
        public RelayCommand AddLoginWebSettingCommand { get; set; }

        /// <summary>
        /// 添加服务器配置项命令(行情)
        /// </summary>
        public RelayCommand AddMarketWebSettingCommand { get; set; }

        /// <summary>
        /// 删除服务器配置项命令
        /// </summary>
        public RelayCommand<WebSettingItem> DeleteWebSettingCommand { get; set; }

        bool isProxyAddress;
        /// <summary>
        /// 是否代理服务器
        /// </summary>
        public bool IsProxyAddress
        {
            get { return isProxyAddress; }
            set
            {
                Set(() => IsProxyAddress, ref isProxyAddress, value);
                SaveUserConfig();
            }
        }
        
        /// <summary>
        /// 登录服务器集合
        /// </summary>
        public List<WebSettingItem> LoginWebSettings
        {
            // Recomputed on every read from the current WebDeskType, so a change of desk type
            // shows up once notification is raised.
            get { return this[WebType.Login]; }
        }

        /// <summary>
        /// 行情服务器集合
        /// </summary>
        public List<WebSettingItem> MarketWebSettings
        {
            get { return this[WebType.Market]; }
        }

        public List<MacInfo> NetworkInterfaces { get; set; }

        public List<OperatorType> OperatorTypeList { get; set; }

        string proxyAddress;
        /// <summary>
        /// 代理服务器地址
        /// </summary>
        public string ProxyAddress
        {
            get { return proxyAddress; }
            set
            {
                Set(() => ProxyAddress, ref proxyAddress, value);
                SaveUserConfig();
            }
        }

        WebDeskType webDeskType;
        /// <summary>
        /// 界面展示
        /// </summary>
        public WebDeskType WebDeskType
        {
            get { return webDeskType; }
            set
            {
                Set(() => WebDeskType, ref webDeskType, value);
                var userConfig = DataCoach.Instance.GetUserConfig();
                // This changes only the config object held by DataCoach. No database write is made
                // here.
                if (userConfig.WebDeskType != value)
                {
                    userConfig.WebDeskType = value;
                }
                // Both lists filter on WebDeskType, so both must be announced again.
                RaisePropertyChanged(() => LoginWebSettings);
                RaisePropertyChanged(() => MarketWebSettings);
            }
        }

        public List<WebDeskType> WebDeskTypeLIst { get; set; }

        /// <summary>
        /// 获取网络服务器配置项列表
        /// </summary>
        /// <param name="webType">服务器类型（0登录1行情）</param>
        List<WebSettingItem> this[WebType webType]
        {
            //这里不做缓存，2个地方会使用，可使用访问量换取代码的清晰易维护   这里获取的缓存是动态的 改了就行了
            get { return WebSettings.Where(i => i.WebType == webType && i.WebDeskType == WebDeskType).ToList(); }
        }

        /// <summary>
        /// 添加server
        /// </summary>
        public bool Add(WebSettingItem webSetting, out string message)
        {
            // Duplicates are judged on IP, Port, WebType and WebDeskType. OperatorType is not
            // compared.
            if (!WebSettings.Contains(i => i.IP == webSetting.IP && i.Port == webSetting.Port && i.WebType == webSetting.WebType && i.WebDeskType == webSetting.WebDeskType))
            {
                WebSettings.Add(webSetting);
                SqliteHelper.Instance(DBFileType.Durable).Add(webSetting, false);
                message = null;
                RaisePropertyChanged(() => LoginWebSettings);
                RaisePropertyChanged(() => MarketWebSettings);
                return true;
            }
            else
            {
                message = string.Format("[新增]失败,IP[{0}],端口[{1}]", webSetting.IP, webSetting.Port);
                return false;
            }
        }

        /// <summary>
        /// It has no body. Calling it through Instance only forces the singleton to be built.
        /// </summary>
        public void Init()
        {
        }

        /// <summary>
        /// 删除server
        /// </summary>
        public void Remove(WebSettingItem webSetting)
        {
            // The entry is removed from memory and the views are notified before its row is
            // deleted.
            WebSettings.Remove(webSetting);
            RaisePropertyChanged(() => LoginWebSettings);
            RaisePropertyChanged(() => MarketWebSettings);
            SqliteHelper.Instance(DBFileType.Durable).Delete(webSetting);
        }

        void MacInfo_OnMacInfoChanged(MacInfo obj)
        {
            var userConfig = SqliteHelper.Instance(DBFileType.Durable).Query<UserConfig>();
            // Saves the MAC of the first selected interface, not necessarily obj. It saves null
            // when none is selected.
            userConfig.SelectedMac = NetworkInterfaces.FirstOrDefault(i=> i.IsSelected)?.Mac;
            SqliteHelper.Instance(DBFileType.Durable).Update(userConfig, false);
        }

        /// <summary>
        /// 保存设置
        /// </summary>
        void SaveUserConfig()
        {
            var userConfig = SqliteHelper.Instance(DBFileType.Durable).Query<UserConfig>();
            userConfig.ProxyAddress = ProxyAddress;
            userConfig.IsProxyAddress = IsProxyAddress;
            SqliteHelper.Instance(DBFileType.Durable).Update(userConfig, false);
        }

        /// <summary>
        /// 服务器项修改事件
        /// </summary>
        void WebSetting_OnWebSettingChanged(WebSettingItem webSetting)
        {
            // Only an entry whose ID occurs exactly once in this manager's list is written. Items
            // it does not hold are ignored.
            if (WebSettings.Count(i => i.ID == webSetting.ID) == 1)
            {
                SqliteHelper.Instance(DBFileType.Durable).Update(webSetting, false);
            }
        }
    }
    
}

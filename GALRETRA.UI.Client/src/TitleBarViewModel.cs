/*
 * Backs the title bar: its commands open the about, agreement, password, user settings and system
 * settings dialogs, or lock the app or log out, and the same actions are wired to hotkeys once the
 * owner is set. Typing in the search box filters menu entries into SearchResult and opens the
 * popup, while an empty box lists frequently used entries read from the CommonFunctions table.
 * Choosing a result opens its screen through MenuManager, closes the popup and increments that
 * entry's stored use count, which orders the empty-box list.
 */
using GALRETRA.UI.CSS;
using System.Collections.Generic;
using System.Windows;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Controls;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.Structs;
using System.Linq;
using System.Windows.Controls;
using System;
using GALRETRA.UI.Client.Views;
using System.IO;
using System.Diagnostics;
using GALRETRA.UI.Framework;
using System.ComponentModel;
using GALRETRA.UI.Framework.HotKey;
namespace GALRETRA.UI.Client
{
    /// <summary> TitleBarViewModel </summary>
    public class TitleBarViewModel : BaseViewModel
    {
        public TitleBarViewModel()
        {
            AboutCommand = new RelayCommand(DoAboutCommand);
            LockCommand = new RelayCommand(DoLockCommand);
            ModifyPasswordCommand = new RelayCommand(DoModifyPasswordCommand);
            // Enabled only for admins; the SysConfig hotkey also goes through CanExecute, so it is
            // gated the same way.
            SysSettingCommand = new RelayCommand(DoSysSettingCommand, () => LoginInfo.UserType == UserType.Admin);
            UserSettingCommand = new RelayCommand(DoUserSettingCommand);
            LogoutCommand = new RelayCommand(DoLogoutCommand);
            ChangedPopupIsOpendCommand = new RelayCommand(DoChangedPopupIsOpendCommand);
            ClickSearchItem = new RelayCommand<SearchItem>(DoClickSearchItem);
            AgreementCommand = new RelayCommand(DoAgreementCommand);
            // The table must exist before Filter is assigned below, because an empty filter reads
            // CommonFunctions rows.
            SqliteHelper.Instance().CreateTable<CommonFunctions>();
            // Assigning an empty string runs the Filter setter, which fills SearchResult with the
            // frequently used list at startup.
            Filter = "";
        }
        /// <summary> 关于 </summary>
        public RelayCommand AboutCommand { get; set; }
        /// <summary>用户服务协议</summary>
        public RelayCommand AgreementCommand { get; set; }
        /// <summary>用户服务协议Visible</summary>
        public Visibility ArgeementVisibility
        {
            get
            {
                var sysConfig = DataCoach.Instance.GetDataList<SysConfig>().FirstOrDefault();
                // The agreement entry shows only for a trade user in the TEST environment; a
                // missing SysConfig row hides it.
                if (!(sysConfig?.EnvType == EnvType.TEST) || LoginInfo.UserType != UserType.Trade)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        /// <summary> 切换查询窗口 </summary>
        public RelayCommand ChangedPopupIsOpendCommand { get; set; }
        /// <summary> 搜索项 </summary>
        public RelayCommand<SearchItem> ClickSearchItem { get; set; }
        private Visibility commonVisibility;
        /// <summary> 常用模块显示状态 </summary>
        public Visibility CommonVisibility
        {
            get => commonVisibility;
            set => Set(() => CommonVisibility, ref commonVisibility, value);
        }
        /// <summary> 联系方式 </summary>
        public RelayCommand ContactInfoCommand { get; set; }
        private string filter;
        /// <summary>输入KEY</summary>
        public string Filter
        {
            get => filter;
            set
            {
                Set(() => Filter, ref filter, value);

                // Non-empty text opens the popup and searches menu entries; empty text shows the
                // frequently used list instead.
                if (!value.IsEmpty())
                {
                    if (!IsOpen)
                    {
                        // Opening here makes IsOpen re-assign Filter, so on the first keystroke
                        // the search runs once inside IsOpen and again below.
                        IsOpen = true;
                    }
                    // An entry matches if its own description, or that description's
                    // FirstPingYinStr, contains the text regardless of case; failing that, the
                    // parent menu's description is tested the same way.
                    SearchResult = MenuManager.Instance.MenuItemTypeList.Where(i =>
                    {
                        var menuItemAttribute = i.MenuItemType.GetAttribute<MenuItemAttribute>();
                        if (menuItemAttribute == null)
                        {
                            // Menu item types without a MenuItemAttribute are never offered.
                            return false;
                        }
                        if (menuItemAttribute.Description.ToUpper().Contains(value.ToUpper()) || menuItemAttribute.Description.GetTotalPingYin().FirstPingYinStr.ToUpper().Contains(value.ToUpper()))
                        {
                            return true;
                        }
                        var menu = menuItemAttribute.MenuType.GetAttribute<MenuAttribute>();

                        return menu.Description.ToUpper().Contains(value.ToUpper()) || menu.Description.GetTotalPingYin().FirstPingYinStr.ToUpper().Contains(value.ToUpper());
                    }).Select(i => Convert(i)).ToList();

                    CommonVisibility = Visibility.Collapsed;
                }
                else
                {
                    // Saved counts are kept only for items still in MenuSecondItemMap, most used
                    // first; the common section shows only if at least one remains.
                    SearchResult = SqliteHelper.Instance().QueryList<CommonFunctions>()
                        .Where(i => MenuManager.Instance.MenuSecondItemMap.ContainsKey(i.MenuItemType)).OrderByDescending(i => i.UseCount)
                        .Select(i => Convert(MenuManager.Instance.MenuSecondItemMap[i.MenuItemType], i.UseCount)).ToList();
                    CommonVisibility = SearchResult.IsEmpty() ? Visibility.Collapsed : Visibility.Visible;
                }
            }
        }
        private bool isOpen;
        /// <summary>是否打开查询窗口</summary>
        public bool IsOpen
        {
            get => isOpen;
            set
            {
                // The field is set before Filter is re-assigned, so the nested IsOpen check in the
                // Filter setter already sees true and does not recurse.
                Set(() => IsOpen, ref isOpen, value);
                if (value)
                {
                    // Re-assigning Filter refreshes the results each time the popup opens.
                    Filter = Filter;
                }
            }
        }
        /// <summary> 锁定 </summary>
        public RelayCommand LockCommand { get; set; }
        /// <summary> 注销 </summary>
        public RelayCommand LogoutCommand { get; set; }
        /// <summary> 修改密码 </summary>
        public RelayCommand ModifyPasswordCommand { get; set; }

        private List<SearchItem> searchResult;
        public List<SearchItem> SearchResult
        {
            get => searchResult;
            set => Set(() => SearchResult, ref searchResult, value);
        }

        /// <summary> 系统设置 </summary>
        public RelayCommand SysSettingCommand { get; set; }
        /// <summary> 账户名 </summary>
        public string UserName => $"{LoginInfo.UserName}-{LoginInfo.Name}";
        /// <summary> 用户设置 </summary>
        public RelayCommand UserSettingCommand { get; set; }

        /// <summary>
        /// Builds a search result whose group is the item's parent menu, with the group icon looked
        /// up as an application resource by the menu's Icon key; useCount is carried through
        /// unchanged.
        /// </summary>
        public SearchItem Convert(MenuSecondItem menuItemType, long useCount = 0)
        {
            var menuItemAttribute = menuItemType.MenuItemType.GetAttribute<MenuItemAttribute>();
            var menu = menuItemAttribute.MenuType.GetAttribute<MenuAttribute>();
            return new SearchItem { MenuItem = new MenuItemGroup { Icon = Application.Current.TryFindResource(menu.Icon), Name = menu.Description }, GroupID = menuItemAttribute.MenuType, MenuItemType = menuItemType, MenuItemName = menuItemAttribute.Description, UseCount = useCount };
        }
        public override void OnOwnerCompleted()
        {
            base.OnOwnerCompleted();

            // Each hotkey runs the same action as its title-bar command; refresh and system
            // settings check CanExecute first.
            HotKeyManager.Instance.KeyDownEvent += (o, e) =>
            {
                if (e == HotKeySetting.Lock)
                {
                    DoLockCommand();
                }
                else if (e == HotKeySetting.Logout)
                {
                    DoLogoutCommand();
                }
                else if (e == HotKeySetting.MPassword)
                {
                    DoModifyPasswordCommand();
                }
                else if (e == HotKeySetting.Refrush)
                {
                    if (MenuManager.Instance.RefrushCommand.CanExecute(null))
                    {
                        MenuManager.Instance.RefrushCommand.Execute(null);
                    }
                }
                else if (e == HotKeySetting.UserConfig)
                {
                    DoUserSettingCommand();
                }
                else if (e == HotKeySetting.SysConfig)
                {
                    if (SysSettingCommand.CanExecute(null))
                    {
                        SysSettingCommand.Execute(null);
                    }
                }
                else if (e == HotKeySetting.About)
                {
                    DoAboutCommand();
                }
            };
        }
        private void DoAboutCommand()
        {
            WinAbout winAbout = new WinAbout();
            winAbout.ShowDialog();
        }
        /// <summary>
        /// 服务协议
        /// </summary>
        private void DoAgreementCommand()
        {
            var argeement = new WindowBase
            {
                Content = new ScrollViewer
                {
                    Content = new Views.UserAgreementDocument()
                },
                Title = "服务协议",
                Width = 900,
                Height = 600
            };
            argeement.ShowDialog();
        }


        private void DoChangedPopupIsOpendCommand()
        {
            IsOpen = !IsOpen;
        }
        private void DoClickSearchItem(SearchItem obj)
        {
            // Setting the backing field through Set updates the text box without running the
            // Filter setter, so no search runs and the popup is not reopened.
            Set(() => Filter, ref filter, string.Empty);
            MenuManager.Instance.SetContent(obj.MenuItemType.MenuItemType);
            IsOpen = false;
            // Each item opened from here counts towards the frequently used list.
            var commonFunctions = SqliteHelper.Instance().QueryList<CommonFunctions>().FirstOrDefault(i => i.MenuItemType == obj.MenuItemType.MenuItemType)
                ?? new CommonFunctions { MenuItemType = obj.MenuItemType.MenuItemType };
            // An item used for the first time starts from a new row, so its count becomes 1.
            commonFunctions.UseCount++;
            SqliteHelper.Instance().Update(commonFunctions);
        }
        private void DoLockCommand()
        {
            if (MessageBoxEx.Show($"是否锁定[开源KMAX极速交易系统]?", MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
            {
                LockWindow.Show();
            }
        }
        private void DoLogoutCommand()
        {
            if (MessageBoxEx.Show($"是否注销[{LoginInfo.UserName}-{LoginInfo.Name}]?", MessageBoxButton.YesNo, MessageBoxImage.Information) != MessageBoxResult.Yes)
            {
                return;
            }
            // Shutdown is only requested and execution continues, so Launcher.exe is then started
            // from the application's base directory.
            Application.Current.Shutdown();
            Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Launcher.exe"));
        }
        private void DoModifyPasswordCommand()
        {
            new ModifyPassword(true).ShowDialog();
        }
        private void DoSysSettingCommand()
        {
            // The first SysConfig row, or null if there is none, is handed to the settings window.
            var winSystemParam = new WinSystemParam(DataCoach.Instance.GetDataList<SysConfig>().FirstOrDefault());
            winSystemParam.ShowDialog();
        }
        private void DoUserSettingCommand()
        {
            var winSettings = new UserConfigView();
            winSettings.ShowDialog();
        }
    }
}

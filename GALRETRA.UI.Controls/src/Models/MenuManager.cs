/*
 * Builds the two-level navigation menu from attributes on the MenuItemType and MenuType enum
 * values, and switches the main content area between screens. Init creates the single instance,
 * which must exist before Instance is used; its constructor subscribes to ViewModelMessage on the
 * UI thread. NavMenu is built once, on first read, and MenuItemTypeList and MenuSecondItemMap are
 * derived from it again on each read. SetContent creates each screen once, caches it in views, and
 * tells the outgoing and incoming view models about the switch. The refresh command and view model
 * messages act only on these cached screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALRETRA.UI.CSS;
using GALRETRA.UI.CSS.Utilitys;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 菜单管理：由MenuItemType/MenuType的特性生成菜单，切换主界面内容
    /// </summary>
    public class MenuManager : NotifyPropertyChanged
    {
        /// <summary>
        /// One screen per menu item, created by the first SetContent for that item and never
        /// removed, so a screen keeps its state when switched away and back. GetView and
        /// OnViewModelMessage only find screens opened this way.
        /// </summary>
        private readonly Dictionary<MenuItemType, FrameworkElement> views = new Dictionary<MenuItemType, FrameworkElement>();
        private Visibility consoleVisibility = Visibility.Collapsed;
        private Visibility logVisibility = Visibility.Visible;
        private List<MenuItem> navMenu;

        private MenuManager()
        {
            // CanExecute needs the shown screen's view model to be IViewRefrush with
            // EnabledRefrush set, and the execute step additionally checks IsUse. A screen whose
            // DataContext is not IViewRefrush leaves the command disabled.
            RefrushCommand = new RelayCommand(DoRefrushCommand, () => (Content.Content as FrameworkElement)?.DataContext is IViewRefrush refrush && refrush.EnabledRefrush);
            MessageHub.SubAppMsg<ViewModelMessage>(OnViewModelMessage, Prism.Events.ThreadOption.UIThread);
        }

        public static MenuManager Instance { get; private set; }

        /// <summary> 主界面内容 </summary>
        public ContentControl Content { get; } = new ContentControl();

        public Visibility ConsoleVisibility
        {
            get => consoleVisibility;
            set => Set(() => ConsoleVisibility, ref consoleVisibility, value);
        }

        public Visibility LogVisibility
        {
            get => logVisibility;
            set => Set(() => LogVisibility, ref logVisibility, value);
        }

        /// <summary>
        /// The menus are built on first use, after login, from the user's menu permissions; with no
        /// permission list every menu item is shown.
        /// </summary>
        public List<MenuItem> NavMenu
        {
            get
            {
                if (navMenu == null)
                {
                    navMenu = LoadMenus();
                }
                return navMenu;
            }
        }

        public IEnumerable<MenuSecondItem> MenuItemTypeList => NavMenu.SelectMany(i => i.Items);

        /// <summary>
        /// A new dictionary is built from NavMenu on every read, so it holds only the items that
        /// are shown and permitted.
        /// </summary>
        public Dictionary<MenuItemType, MenuSecondItem> MenuSecondItemMap => MenuItemTypeList.ToDictionary(i => i.MenuItemType);

        /// <summary> 刷新当前界面 </summary>
        public ICommand RefrushCommand { get; }

        public static void Init()
        {
            // Later calls keep the first instance, so the message subscription is made only once.
            if (Instance == null)
            {
                Instance = new MenuManager();
            }
        }

        public bool Contains(MenuItemType menuItemType)
        {
            // Answers from the built menu, so an item with IsShow false or without permission
            // counts as absent. SetContent does not consult this map.
            return MenuSecondItemMap.ContainsKey(menuItemType);
        }

        /// <summary>
        /// Shows the screen of the menu item, created once and kept for later switches. The action
        /// runs once the screen is loaded; activate brings the main window to the front.
        /// </summary>
        public void SetContent(MenuItemType menuItemType, Action loaded = null, bool activate = false)
        {
            var attribute = menuItemType.GetAttribute<MenuItemAttribute>();
            // With no attribute or no ViewType, nothing is shown and loaded is not called.
            if (attribute?.ViewType == null)
            {
                return;
            }

            if (!views.TryGetValue(menuItemType, out var view))
            {
                view = (FrameworkElement)Activator.CreateInstance(attribute.ViewType);
                views.Add(menuItemType, view);
            }
            if (Content.Content != view)
            {
                // The screen switched out pauses its work while hidden; the one switched in resumes.
                ((Content.Content as FrameworkElement)?.DataContext as IVewerSwitch)?.ViewOut();
                Content.Content = view;
                (view.DataContext as IVewerSwitch)?.ViewIn();
            }

            if (loaded != null)
            {
                if (view.IsLoaded)
                {
                    loaded();
                }
                else
                {
                    // The handler removes itself before running, because Loaded fires again each
                    // time the view re-enters the visual tree; this way the action runs once.
                    RoutedEventHandler handler = null;
                    handler = (s, e) =>
                    {
                        view.Loaded -= handler;
                        loaded();
                    };
                    view.Loaded += handler;
                }
            }

            if (activate && Application.Current.MainWindow != null)
            {
                // A minimized window is restored first, so that it is visible when activated.
                if (Application.Current.MainWindow.WindowState == WindowState.Minimized)
                {
                    Application.Current.MainWindow.WindowState = WindowState.Normal;
                }
                Application.Current.MainWindow.Activate();
            }
        }

        /// <summary>
        /// An opened screen by its type name; null when none is open.
        /// </summary>
        internal FrameworkElement GetView(string viewName)
        {
            // Matches the short type name, without the namespace. When two cached screens share
            // that name, the first one enumerated is returned.
            return views.Values.FirstOrDefault(i => i.GetType().Name == viewName);
        }

        private void DoRefrushCommand()
        {
            if ((Content.Content as FrameworkElement)?.DataContext is IViewRefrush refrush && refrush.IsUse)
            {
                refrush.Refrush();
            }
        }

        /// <summary>
        /// Sets the property on the view model of the menu item's screen, when that screen is open.
        /// </summary>
        private void OnViewModelMessage(ViewModelMessage message)
        {
            if (views.TryGetValue(message.MenuItemType, out var view))
            {
                // The property is found by name through reflection. An unknown name or a null
                // DataContext is skipped, and a value of the wrong type makes SetValue throw.
                view.DataContext?.GetType().GetProperty(message.PropertyName)?.SetValue(view.DataContext, message.Value);
            }
        }

        private static List<MenuItem> LoadMenus()
        {
            // A null permission list means no filtering, while an empty list hides every item.
            var permissions = LoginInfo.MenuPermissions;
            var menus = new List<MenuItem>();
            // Groups follow MenuType enum order and items follow Sort. Because OrderBy is stable,
            // items with equal Sort, including the default int.MaxValue, keep their enum order.
            foreach (var item in EnumExtend.GetEnumValues<MenuItemType>()
                .Select(i => new { MenuItemType = i, Attribute = i.GetAttribute<MenuItemAttribute>() })
                .Where(i => i.Attribute != null && i.Attribute.ViewType != null && i.Attribute.IsShow)
                .Where(i => permissions == null || permissions.Contains((int)i.MenuItemType))
                .GroupBy(i => i.Attribute.MenuType)
                .OrderBy(i => i.Key))
            {
                var menu = new MenuItem(item.Key, item.Key.GetAttribute<MenuAttribute>());
                menu.Items.AddRange(item.OrderBy(i => i.Attribute.Sort).Select(i => new MenuSecondItem(i.MenuItemType, i.Attribute)));
                menus.Add(menu);
            }
            return menus;
        }
    }
}

/*
 * Lets the user pick menu permissions in a two-level tree and writes the choice back into the list
 * passed in. The view model builds one parent node per menu type. Its children come from each
 * MenuItemType whose MenuItemAttribute is marked used and whose value is at least NormalTrade.
 * Children are ordered by the attribute's Sort and pre-selected when the caller's list contains
 * them. Confirming clears that same list, refills it from the selected children and closes the
 * dialog with true. Cancelling closes with false and leaves the list untouched.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;
using GALRETRA.UI.Framework;
using System;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// WinUserPermissionTreeView.xaml 的交互逻辑
    /// </summary>
    public partial class WinUserPermissionTreeView : WindowBase
    {
        public WinUserPermissionTreeView(List<MenuItemType> menuPermissions)
        {
            InitializeComponent();
            DataContext = new WinUserPermissionTreeViewVM(menuPermissions);
        }
    }

    #region MenuNode节点

    /// <summary>
    /// Parent nodes built here carry only MenuType and child nodes only MenuItemType, so both are
    /// nullable.
    /// </summary>
    public class MenuNode : NodeSelectable<MenuNode>
    {
        public MenuItemType? MenuItemType { get; set; }

        public MenuType? MenuType { get; set; }
    }

    #endregion

    #region Menus/RightPermission权限ViewModel

    public class WinUserPermissionTreeViewVM
    {
        /// <summary>
        /// The caller's own list, not a copy. DoSureCommand edits it in place, so the caller sees
        /// the result through its reference.
        /// </summary>
        private readonly List<MenuItemType> menuPermissions;

        public List<MenuNode> Menus { get; set; } = new List<MenuNode>();

        public WinUserPermissionTreeViewVM(List<MenuItemType> menuPermissions)
        {
            SureCommand = new RelayCommand<Window>(DoSureCommand);
            CancelCommand = new RelayCommand<Window>(DoCancelCommand);

            this.menuPermissions = menuPermissions;
            // Enum values below NormalTrade and those without a used MenuItemAttribute never
            // appear in the tree.
            foreach (var item in LinqExtend.Enums<MenuItemType>(this)
                .Select(i => new { MenuItemAttribute = i.GetAttribute<MenuItemAttribute>(), MenuItemType = i })
                .Where(i => i.MenuItemAttribute != null && i.MenuItemAttribute.IsUsed && i.MenuItemType >= MenuItemType.NormalTrade)
                .GroupBy(i => i.MenuItemAttribute.MenuType)
                .OrderBy(i => i.Key))
            {
                Menus.Add(new MenuNode
                {
                    MenuType = item.Key,
                    Children = item.OrderBy(i => i.MenuItemAttribute.Sort)
                        .Select(i => new MenuNode { MenuItemType = i.MenuItemType, IsSelected = menuPermissions.Contains(i.MenuItemType) })
                        .ToDispatcherObservableCollection()
                });
            }
        }

        public RelayCommand<Window> CancelCommand { get; set; }

        public RelayCommand<Window> SureCommand { get; set; }

        private void DoCancelCommand(Window obj)
        {
            obj.DialogResult = false;
        }

        /// <summary>
        /// Only child nodes are read here; a parent node's selection state has no effect on the
        /// saved permissions.
        /// </summary>
        private void DoSureCommand(Window obj)
        {
            menuPermissions.Clear();
            foreach (var menuNode in Menus)
            {
                foreach (var node in menuNode.Children)
                {
                    // Comparing with true leaves out nodes whose selection is not true, so only
                    // fully checked children are saved.
                    if (node.IsSelected == true)
                    {
                        if (node.MenuItemType.HasValue)
                        {
                            menuPermissions.Add(node.MenuItemType.Value);
                        }
                    }
                }
            }
            obj.DialogResult = true;
        }
    }

    #endregion
}

/*
 * Loads the function menu tree and the role list for the menu management view. The constructor
 * subscribes to menu and role data, then requests both over HttpChannel. Each menu list that
 * arrives is rebuilt into a two-level tree sorted by SortCode and assigned to MenuList, and each
 * role list is assigned as it arrives.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class UcFunctionMenuViewModel : BaseViewModel
    {
        private List<SysMenuData> menuList;
        private List<SysRole> roleList;
        private SysMenuData selectedChildMenu;
        private SysMenuData selectedParentMenu;



        public UcFunctionMenuViewModel()
        {
            // Subscriptions come before the requests, so the handlers are registered before any
            // reply is published.
            DataCoach.Instance.SubEvent<SysMenu>(OnSysMenu);
            DataCoach.Instance.SubEvent<SysRole>(OnSysRole);

            HttpChannel.GetSysMenu();
            HttpChannel.GetSysRole("");
        }




        public List<SysMenuData> MenuList
        {
            get { return menuList; }
            set { Set(() => MenuList, ref menuList, value); }
        }

        public List<SysRole> RoleList
        {
            get { return roleList; }
            set { Set(() => RoleList, ref roleList, value); }
        }

        public SysMenuData SelectedChildMenu
        {
            get { return selectedChildMenu; }
            set { Set(() => SelectedChildMenu, ref selectedChildMenu, value); }
        }

        public SysMenuData SelectedParentMenu
        {
            get { return selectedParentMenu; }
            set { Set(() => SelectedParentMenu, ref selectedParentMenu, value); }
        }

        private void OnSysMenu(List<SysMenu> obj)
        {
            List<SysMenuData> sysMenuDatasList = new List<SysMenuData>();
            // Menus whose ParentMCode is 0 become roots, and each other menu is attached to the
            // root whose MenuCode equals its ParentMCode. Take code 1 with parent 0, code 10 with
            // parent 1, and code 20 with parent 10: code 20 is dropped, because only roots are
            // searched for parents.
            sysMenuDatasList.AddRange(obj.Where(i => i.ParentMCode == 0).Select(i => new SysMenuData { SysMenu = i }));
            foreach (var item in obj.Where(i => i.ParentMCode != 0))
            {
                SysMenuData parentMenu = sysMenuDatasList.FirstOrDefault(i => i.SysMenu.MenuCode == item.ParentMCode);
                if (parentMenu != null)
                {
                    parentMenu.Children.Add(new SysMenuData { SysMenu = item });
                }
            }

            // Roots and then each root's children are sorted by SortCode, with children reassigned
            // as new lists.
            sysMenuDatasList = sysMenuDatasList.OrderBy(i => i.SysMenu.SortCode).ToList();

            foreach (var item in sysMenuDatasList)
            {
                item.Children = item.Children.OrderBy(i => i.SysMenu.SortCode).ToList();
            }

            MenuList = sysMenuDatasList;
        }


        private void OnSysRole(List<SysRole> obj)
        {
            RoleList = obj;
        }
    }
}

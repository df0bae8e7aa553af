/*
 * Answers permission questions for the logged-in user through one lazily created instance. The
 * user type and menu permissions are read from LoginInfo once, when Instance is first used. The
 * indexer checks menu items against them, and MyOperationRole works out the user's operation role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    using GALRETRA.UI.Framework;
    using System.Windows;

    public class PermissionManager
    {
        private static readonly object syncObject = new object();
        private static PermissionManager instance;

        /// <summary>
        /// This list is captured at construction, so it does not see login data that changes later;
        /// a null list here makes every menu item allowed.
        /// </summary>
        private readonly List<MenuItemType> pers =
            LoginInfo.MenuPermissions?.ConvertAll(i => (MenuItemType)i);

        private readonly UserType UserType = LoginInfo.UserType;

        private PermissionManager()
        {
        }

        public static PermissionManager Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the first check from each
                // creating one.
                if (instance == null)
                {
                    lock (syncObject)
                    {
                        if (instance == null)
                        {
                            instance = new PermissionManager();
                        }
                    }
                }

                return instance;
            }
        }

        public OperationRole MyOperationRole { get {

                // Trade users are always RiskApprover, while other users take the role of the
                // first CsrUser in DataCoach, or UnknownOperationRole when there is none; the
                // lookup runs again on every read.
                if (UserType == UserType.Trade)
                {
                   return OperationRole.RiskApprover;
                }
                else
                {
                    var csrUser = DataCoach.Instance.GetData<CsrUser>();
                    if (csrUser.IsNullOrEmpty())
                    {
                        return OperationRole.UnknownOperationRole;
                    }
                    else
                    {
                        var firstOrDefault = csrUser.FirstOrDefault();
                        if (null == firstOrDefault)
                        {
                            return OperationRole.UnknownOperationRole;
                        }
                        else
                        {
                            return firstOrDefault.OperationRole;
                        }
                    }
                }
            } }


        public bool this[MenuItemType menuItemType]
        {
            get
            {

                // The checks apply only outside the designer, and in design mode every item
                // reports true.
                if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(new DependencyObject()))
                {
                    if (pers == null)
                    {
                        return true;
                    }

                    var attr = menuItemType.GetAttribute<PermissionAttribute>();

                    // Menu items without PermissionAttribute are always denied. The item must
                    // also appear in the loaded pers list.
                    return attr != null && attr.UserType.Contains(UserType) && pers.Contains(menuItemType);
                }
                else
                {
                    return true;
                }

            }
        }
    }
}

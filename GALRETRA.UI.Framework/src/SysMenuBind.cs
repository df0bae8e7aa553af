/*
 * Bindable node for a tree of system menus. Each node carries its code, name, type, sort order,
 * parent code, level, a check flag and a child collection. Every setter stores the value and
 * raises PropertyChanged under a hard-coded name, even when the value is unchanged. Renaming a
 * property therefore means updating its string too.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Framework {
    public class SysMenuBind : BaseViewModel {
        /// <summary>
        /// Starts as an empty collection, so Children is not null unless null is assigned. Only
        /// replacing the collection through the setter raises Children.
        /// </summary>
        private DispatcherObservableCollection<SysMenuBind> _children = new DispatcherObservableCollection<SysMenuBind>();
        private int code;
        private bool isCheck;
        private int level;
        private string menuName;
        private string menuType;
        private int parentNode;
        private int sortCode;

        /// <summary>
        /// parentMCode is stored as ParentNode. Nothing here adds this node to a parent's Children,
        /// so callers build the hierarchy themselves.
        /// </summary>
        public SysMenuBind(int code, string name, string type, int sortCode, int parentMCode, int level)
        {
            this.Code = code;
            this.MenuName = name;
            this.MenuType = type;
            this.SortCode = sortCode;
            this.ParentNode = parentMCode;
            this.Level = level;
        }

        /// <summary>
        /// Leaves the numbers at 0, the strings null and IsCheck false; only Children is
        /// pre-filled.
        /// </summary>
        public SysMenuBind()
        {
        }

        public DispatcherObservableCollection<SysMenuBind> Children
        {
            get
            {
                return this._children;
            }
            set
            {
                this._children = value;
                base.RaisePropertyChanged("Children");
            }
        }

        public int Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
                base.RaisePropertyChanged("Code");
            }
        }

        /// <summary>
        /// A plain flag: setting it leaves the IsCheck of the Children untouched.
        /// </summary>
        public bool IsCheck
        {
            get
            {
                return this.isCheck;
            }
            set
            {
                this.isCheck = value;
                base.RaisePropertyChanged("IsCheck");
            }
        }

        public int Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
                base.RaisePropertyChanged("Level");
            }
        }

        public string MenuName
        {
            get
            {
                return this.menuName;
            }
            set
            {
                this.menuName = value;
                base.RaisePropertyChanged("MenuName");
            }
        }

        public string MenuType
        {
            get
            {
                return this.menuType;
            }
            set
            {
                this.menuType = value;
                base.RaisePropertyChanged("MenuType");
            }
        }

        public int ParentNode
        {
            get
            {
                return this.parentNode;
            }
            set
            {
                this.parentNode = value;
                base.RaisePropertyChanged("ParentNode");
            }
        }

        public int SortCode
        {
            get
            {
                return this.sortCode;
            }
            set
            {
                this.sortCode = value;
                base.RaisePropertyChanged("SortCode");
            }
        }
    }

}

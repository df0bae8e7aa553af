/*
 * View model for a dialog that picks a risk type for a given rule type. The constructor takes the
 * cached RskType list, keeps the types whose Scope contains the rule type, sorts them by TypeCode
 * and preselects the first. The OK and Cancel commands end the passed dialog window by setting its
 * DialogResult.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GALRETRA.UI.Controls
{
    public class WinSelectRskTypeVM : BaseViewModel
    {
        public List<RskType> RskTypeList { get; set; } = new List<RskType>();
        public WinSelectRskTypeVM(RuleType ruleType)
        {
            // If nothing matches, RskTypeList is left empty and RskType stays null.
            var ret = DataCoach.Instance.GetDataList<RskType>().Where(i => i.Scope.Contains(ruleType));
            if (ret != null)
            {
                RskTypeList = ret.OrderBy(i => i.TypeCode).ToList();
                if (RskTypeList.IsEmpty() == false)
                {
                    RskType = RskTypeList.First();
                }
            }
            OkCommand = new RelayCommand<Window>(DoOK);
            CancelCommand = new RelayCommand<Window>(DoCancel);
        }
        private RskType rskType;
        #region 确认取消命令
        public RelayCommand<Window> CancelCommand { get; set; }
        public RelayCommand<Window> OkCommand { get; set; }
        #endregion
        #region 属性变更
        public RskType RskType
        {
            get { return rskType; }
            set
            {
                Set(() => RskType, ref rskType, value);
            }
        }
        #endregion
        #region 私有方法
        private string CheckData(RskType item)
        {
            // A null selection passes this check, so OK with no type accepts the dialog. Only a
            // selected type with an empty TypeCode is rejected.
            if (item != null)
            {
                if (item.TypeCode.IsEmpty())
                {
                    return "未选择风控类型";
                }
            }
            return null;
        }
        private void DoCancel(Window obj)
        {
            obj.DialogResult = false;
        }
        private void DoOK(Window obj)
        {
            var error = CheckData(RskType);
            // On an error the toast is shown and DialogResult is left unset, so the window stays
            // open.
            if (error.IsEmpty() == false)
            {
                Toast.Show(error);
                return;
            }
            obj.DialogResult = true;
        }
        #endregion
    }
}

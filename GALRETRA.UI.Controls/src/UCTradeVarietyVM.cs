/*
 * View model for the security-type grid. Refrush requests the types over HttpChannel, and
 * OnValueChanged shows them ordered by SortCode. Adding checks for a duplicate type code after the
 * dialog and reopens it on a clash. Edit and delete send their change only after the user
 * confirms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls
{
    public class UCTradeVarietyVM : BaseDataViewModel<EX_SecurityType>
    {
        /// <summary>
        /// The code is matched as text. Filter "1" keeps codes 1, 10 and 21, and any name
        /// containing "1".
        /// </summary>
        public override Func<EX_SecurityType, bool> Predicate => i => i.SecurityTypeCode.ToString().Contains(Filter) || i.SecurityTypeName.Contains(Filter);

        public override void DoAdd(EX_SecurityType item)
        {
            if (UCTradeVarietyEditor.Show(item,EditorType.Add) == true)
            {
                // Uniqueness is by SecurityTypeCode alone. Two types may share a name.
                if (ItemsSource.Contains(i => i.SecurityTypeCode == item.SecurityTypeCode))
                {
                    Toast.Show(string.Format("[{0}]已存在", item.SecurityTypeCode));
                    // Reopens the dialog on the same item, keeping the user's input. This repeats
                    // until the code is unique or the user cancels.
                    DoAdd(item);
                    return;
                }
                HttpChannel.AddExSecurityType(item);

            }
        }

        public override void DoDelete(EX_SecurityType item)
        {
            if (MessageBoxEx.Show("是否删除[" + item.SecurityTypeName + "]?", MessageBoxButton.YesNo,
                       MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, null,
                       System.Windows.SizeToContent.Manual) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteExSecurityType(item);
            }
        }

        public override void DoUpdate(EX_SecurityType item)
        {
            if (UCTradeVarietyEditor.Show(item,EditorType.Modify) == true)
            {
                HttpChannel.UploadExSecurityType(item);
            }
        }

        public override void InitProperty()
        {
        }

        public override void Refrush()
        {
            base.Refrush();
            HttpChannel.GetExSecurityType("DataCoach");
        }

        public override void OnValueChanged(List<EX_SecurityType> value)
        {
            // A null list clears the grid. Otherwise the rows are shown in ascending SortCode
            // order.
            ItemsSource = value!=null ? value.OrderBy(i=>i.SortCode).ToDispatcherObservableCollection() : null;
            EnabledRefrush = true;
        }
    }
}

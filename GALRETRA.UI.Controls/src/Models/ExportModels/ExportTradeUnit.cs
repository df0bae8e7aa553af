/*
 * Wraps an account as a selectable trading unit labelled with its name and ID, and reports every
 * IsSelected change through one static event shared by all instances.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;

namespace GALRETRA.UI.Controls.Models.ExportModels
{
    public class ExportTradeUnit
    {
        /// <summary>
        /// 交易单元
        /// </summary>
        public int TradeUnit
        {
            get;
        }
        /// <summary>
        /// 交易单元名称
        /// </summary>
        public string Name
        {
            get;
        }
        private bool isSelected = false;
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                // Fires even when the value is unchanged.
                isSelected = value;
                SelectedChanged?.Invoke(this, value);
            }
        }
        public ExportTradeUnit(GALRETRA.UI.Structs.CsrAccount account)
        {
            TradeUnit = account.AccountID;
            // An account named Main with ID 1001 is labelled "Main(1001)".
            Name = $"{account.AccountName}({account.AccountID})";
        }
        public static event Action<ExportTradeUnit, bool> SelectedChanged;
    }
}

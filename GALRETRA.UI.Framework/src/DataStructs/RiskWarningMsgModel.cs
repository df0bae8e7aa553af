/*
 * Wraps a risk warning message with a read flag, and looks up the product of its account and its
 * client user through DataCoach. Unread messages show a red status brush and the text 未读; read
 * ones show a transparent brush and 已读.
 */
namespace GALRETRA.UI.Framework.DataStructs
{
    using System.Linq;
    using System.Windows.Media;
    using com.galretra.api;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.CSS;
    using com.galretra.api.impl;

    public class RiskWarningMsgModel : ContentModel<Mon_RiskWarningMsg>
    {
        public int GroupID
        {
            get;
            set;
        }

        public bool IsReaded
        {
            get;
            set;
        }

        public CsrProduct Product
        {
            get
            {
                CsrAccount accountModel = DataCoach.Instance.GetAccount(Content.Account);
                // A missing account falls back to product ID 0 instead of throwing.
                return DataCoach.Instance.GetProduct(accountModel?.ProductID ?? 0);
            }
        }

        public string ReadedString
        {
            get
            {
                if (!IsReaded)
                {
                    return "未读";
                }
                else
                {
                    return "已读";
                }
            }
        }

        public CsrUser User
        {
            get
            {
                // Scans the whole CsrUser list on each get and returns null when no user ID
                // matches Content.ClientID.
                return DataCoach.Instance.GetDataList<CsrUser>().FirstOrDefault(i => i.UserID == Content.ClientID);
            }
        }

        public override Brush StatusBrush
        {
            get
            {
                if (!this.IsReaded)
                {
                    return Brushes.Red;
                }
                else
                {
                    return Brushes.Transparent;
                }
            }
        }
    }
}

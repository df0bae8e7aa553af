/*
 * Holds the input for one cash transfer between a bank and the broker side: the direction given at
 * construction, a password and an amount, plus display text derived from the direction. IsBank,
 * PasswordText and TransferSideName are computed from TransferSide on every read and raise no
 * change notification, so a view bound to them won't refresh if TransferSide is reassigned later.
 * Password and Sec2BankAmount notify through Set.
 */
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    public class BankSecurityTransferParam : NotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Password, held as a plain string.
        /// </summary>
        string password;
        double sec2BankAmount;

        /// <summary>
        /// The direction is set only here, although the property stays publicly settable.
        /// </summary>
        public BankSecurityTransferParam(com.cytatix.jalratra.common.netcomm.proto.TransferSide transferSide)
        {

            TransferSide = transferSide;
        }

        /// <summary>
        /// True for BankToSecurities and BankToMainSystem, the bank-to-broker directions, which ask for the bank password.
        /// SecuritiesToBank, MainSystemToBank and any other value give false.
        /// </summary>
        public bool IsBank
        {
            get
            {
                switch (TransferSide)
                {
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.BankToSecurities:
                        return true;
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.SecuritiesToBank:
                        return false;
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.BankToMainSystem:
                        return true;
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.MainSystemToBank:
                        return false;
                    default:
                        return false;
                }
            }
        }

        public string Password
        {
            get { return password; }
            set
            {
                // Set stores the value and raises the change notification for Password.
                Set(() => Password, ref password, value);
            }
        }

        /// <summary>
        /// Label for the password box, either bank password or fund password. It gives the bank
        /// password for the same two directions where IsBank is true, the fund password for the
        /// other two, and an empty string for any other value.
        /// </summary>
        public string PasswordText
        {
            get
            {
                switch (TransferSide)
                {
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.BankToSecurities:
                        return "银行密码";
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.SecuritiesToBank:
                        return "资金密码";
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.BankToMainSystem:
                        return "银行密码";
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.MainSystemToBank:
                        return "资金密码";
                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// Amount entered for the transfer; this class applies no range or sign check to it.
        /// </summary>
        public double Sec2BankAmount
        {
            get { return sec2BankAmount; }
            set
            {
                Set(() => Sec2BankAmount, ref sec2BankAmount, value);
            }
        }

        /// <summary>
        /// Plain auto-property, so assigning it notifies neither itself nor the three properties
        /// derived from it.
        /// </summary>
        public com.cytatix.jalratra.common.netcomm.proto.TransferSide TransferSide { get; set; }

        /// <summary>
        /// Display name of the direction. BankToSecurities and SecuritiesToBank move cash between the bank and 极速;
        /// BankToMainSystem and MainSystemToBank move cash between the bank and the main counter.
        /// </summary>
        public string TransferSideName
        {
            get
            {
                switch (TransferSide)
                {
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.BankToSecurities:
                        return "银行到极速";
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.SecuritiesToBank:
                        return "极速到银行";
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.BankToMainSystem:
                        return "银行到主柜台";
                    case com.cytatix.jalratra.common.netcomm.proto.TransferSide.MainSystemToBank:
                        return "主柜台到银行";
                    // Directions outside the four listed give an empty name rather than an error.
                    default:
                        return string.Empty;
                }
            }
        }
    }
}

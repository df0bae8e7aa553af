/*
 * Holds one product's query, trade and approval permission flags for binding, together with its
 * ID, name and CsrProduct. The full constructor chains to the parameterless one, so CheckCommand
 * exists on every instance. Executing the command with a Permission flips the matching flag.
 */
using System.Linq.Expressions;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Framework {

    public class ProductPermission : BaseViewModel {
        #region Fields

        private CsrProduct csrProduct;
        private int id;
        private bool isApprovalPer;
        private bool isQueryPer;
        private bool isTradePer;
        private string name;

        #endregion Fields

        public ProductPermission() {
            CheckCommand = new RelayCommand<Permission>(DoCheck);
        }

        public ProductPermission(int id, string name, bool isQueryPer, bool isTradePer, bool isApprovalPer,
            CsrProduct csrProduct)
            : this() {
            ID = id;
            Name = name;
            IsQueryPer = isQueryPer;
            IsTradePer = isTradePer;
            IsApprovalPer = isApprovalPer;
            CsrProduct = csrProduct;
        }

        #region Properties

        /// <summary>
        /// Settable, so assigning another command replaces the DoCheck wiring.
        /// </summary>
        public RelayCommand<Permission> CheckCommand { get; set; }

        public CsrProduct CsrProduct {
            get { return csrProduct; }
            set { Set(() => CsrProduct, ref csrProduct, value); }
        }

        /// <summary>
        /// ID and Name store the value and raise on every assignment, even an unchanged one, unlike
        /// the Set-based properties.
        /// </summary>
        public int ID {
            get { return id; }
            set {
                id = value;
                RaisePropertyChanged(() => ID);
            }
        }

        public bool IsApprovalPer {
            get { return isApprovalPer; }
            set { Set(() => IsApprovalPer, ref isApprovalPer, value); }
        }

        public bool IsQueryPer {
            get { return isQueryPer; }
            set { Set(() => IsQueryPer, ref isQueryPer, value); }
        }

        public bool IsTradePer {
            get { return isTradePer; }
            set { Set(() => IsTradePer, ref isTradePer, value); }
        }

        public string Name {
            get { return name; }
            set {
                name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Each call inverts one flag through its property, so bound views refresh. Trade on a
        /// false IsTradePer makes it true, and a second Trade makes it false again. Permission
        /// values other than the three listed do nothing.
        /// </summary>
        private void DoCheck(Permission per) {
            switch (per) {
                case Permission.Query:
                    IsQueryPer = !IsQueryPer;
                    break;

                case Permission.Trade:
                    IsTradePer = !IsTradePer;
                    break;

                case Permission.Approval:
                    IsApprovalPer = !IsApprovalPer;
                    break;

                default:
                    break;
            }
        }

        #endregion Methods
    }
}

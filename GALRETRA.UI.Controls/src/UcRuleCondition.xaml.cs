/*
 * Shows the custom risk conditions sorted by ConditionID and lets the user add, modify, delete or
 * reload them. The collection is filled from the DataCoach cache at construction and then replaced
 * whole each time the subscribed callback delivers a new list; the commands never touch it, so the
 * list here changes only when such a list arrives. Add and Modify go through the modal editor,
 * which makes the server call, while Delete confirms and then calls HttpChannel directly.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using APIStructs = GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// UcRuleCondition.xaml 的交互逻辑
	/// </summary>
	public partial class UcRuleCondition : System.Windows.Controls.UserControl
    {
        public UcRuleCondition()
        {
            InitializeComponent();
            DataContext = new UcRuleConditionViewModel();
        }
    }

    public class UcRuleConditionViewModel : NotifyPropertyChanged
    {
        public UcRuleConditionViewModel()
        {
            var list = DataCoach.Instance.GetDataList<APIStructs.RskCustomizeCondition>();
            // A null cache result gives an empty collection rather than null, so bindings still
            // get a list.
            RskCustomizeConditions = list?.OrderBy(i=>i.ConditionID)?.ToObservableCollection() ?? new System.Collections.ObjectModel.ObservableCollection<APIStructs.RskCustomizeCondition>();

            // Each delivered list is sorted and swapped in by OnRskCustomizeConditionList, the
            // same way as here.
            DataCoach.Instance.SubEvent<APIStructs.RskCustomizeCondition>(OnRskCustomizeConditionList);
        }

        System.Collections.ObjectModel.ObservableCollection<APIStructs.RskCustomizeCondition> rskCustomizeConditions;
        public System.Collections.ObjectModel.ObservableCollection<APIStructs.RskCustomizeCondition> RskCustomizeConditions
        {
            get { return rskCustomizeConditions; }
            set { Set(ref rskCustomizeConditions, value, propertyName: nameof(RskCustomizeConditions)); }
        }

        APIStructs.RskCustomizeCondition selectedRskCustomizeCondition;
        public APIStructs.RskCustomizeCondition SelectedRskCustomizeCondition
        {
            get { return selectedRskCustomizeCondition; }
            set { Set(ref selectedRskCustomizeCondition, value, propertyName: nameof(SelectedRskCustomizeCondition)); }
        }

        private ICommand addCommand;
        public ICommand AddCommand
        {
            get
            {
                if (addCommand == null)
                    addCommand = new RelayCommand(Add);
                return addCommand;
            }
        }
        private ICommand modifyCommand;
        public ICommand ModifyCommand
        {
            get
            {
                if (modifyCommand == null)
                    modifyCommand = new RelayCommand(Modify, () => SelectedRskCustomizeCondition != null);
                return modifyCommand;
            }
        }
        private ICommand deleteCommand;
        public ICommand DeleteCommand
        {
            get
            {
                if (deleteCommand == null)
                    deleteCommand = new RelayCommand(Delete, () => SelectedRskCustomizeCondition != null);
                return deleteCommand;
            }
        }
        private RelayCommand refrushCommand;
        public ICommand RefrushCommand
        {
            get
            {
                if (refrushCommand == null)
                    refrushCommand = new RelayCommand(Refrush);
                return refrushCommand;
            }
        }

        void Refrush()
        {
            // Nothing is read back here; the collection changes only when the subscription
            // callback receives a list.
            HttpChannel.GetRskCustomizeCondition(false);
        }

        void OnRskCustomizeConditionList(List<APIStructs.RskCustomizeCondition> list)
        {
            RskCustomizeConditions = list?.OrderBy(i => i.ConditionID)?.ToObservableCollection() ?? new System.Collections.ObjectModel.ObservableCollection<APIStructs.RskCustomizeCondition>();
        }
        void Add()
        {
            RskCustomizeConditionEditor.Show(new APIStructs.RskCustomizeCondition
            {
                UserID = LoginInfo.UserName,
                // Only trade users have a CsrUser; for the others the customer stays 0.
                CustomerID = LoginInfo.CsrUser?.CustomerID ?? 0,
            }, EditorType.Add);
        }

        void Modify()
        {
            // Edits go to a JSON deep copy, so the listed item stays as it was while the dialog is
            // open and after a cancel.
            RskCustomizeConditionEditor.Show(SelectedRskCustomizeCondition.DeepCloneJson(), EditorType.Modify);
        }

        void Delete()
        {
            // The delete request is sent only when the user answers Yes.
            if (MessageBoxEx.Show($"是否删除[{SelectedRskCustomizeCondition.RuleConditionName}]自定义条件？", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                HttpChannel.DeleteRskCustomizeCondition(SelectedRskCustomizeCondition);
            }
        }
    }
}

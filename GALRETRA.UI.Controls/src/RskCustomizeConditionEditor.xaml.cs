/*
 * Runs a modal editor that changes a custom risk condition in place and, once the user saves,
 * sends it to the server as an add or an update. The window's view model works on the very object
 * passed to Show, so whatever it writes into that object, including the rewritten CompareValue, is
 * what HttpChannel receives. For fund-type conditions the compare value is shown as a fund-type
 * description while editing and turned back into the enum member name on save; every other
 * condition type must hold a number.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using APIStructs = GALRETRA.UI.Structs.APIStructs;

namespace GALRETRA.UI.Controls
{
	/// <summary>
	/// RskCustomizeConditionEditor.xaml 的交互逻辑
	/// </summary>
	public partial class RskCustomizeConditionEditor : WindowBase
	{
        public RskCustomizeConditionEditor(APIStructs.RskCustomizeCondition item, EditorType editorType)
        {
            InitializeComponent();

            DataContext = new RskCustomizeConditionEditorViewModel(item, editorType);
        }

        /// <summary>
        /// Blocks in ShowDialog until Save or Cancel sets DialogResult; only a true result sends
        /// anything, and an EditorType other than Add or Modify sends nothing.
        /// </summary>
        public static void Show(APIStructs.RskCustomizeCondition item, EditorType editorType)
        {
            var win = new RskCustomizeConditionEditor(item, editorType);

            win.ShowDialog();

            if (win.DialogResult == true)
            {
                switch (editorType)
                {
                    case EditorType.Add:
                        HttpChannel.AddRskCustomizeCondition(item);
                        break;
                    case EditorType.Modify:
                        HttpChannel.UpdateRskCustomizeCondition(item);
                        break;
                }
            }
        }
        
    }

    public class RskCustomizeConditionEditorViewModel : NotifyPropertyChanged
	{
		private ICommand saveCommand;
		private ICommand cancelCommand;
        private Dictionary<string, FundType> fundTypeMap;

        public RskCustomizeConditionEditorViewModel(APIStructs.RskCustomizeCondition condition, EditorType editorType)
        {
            RuleConditionTypes = this.Enums<APIStructs.RuleConditionType>().Where(i => i != APIStructs.RuleConditionType.Unknown).ToList();
            RuleCompareSigns = this.Enums<RuleCompareSign>().ToList();
            Condition = condition;
            EditorType = editorType;
            FundTypes = this.Enums<FundType>().Where(i => i != FundType.UnknownFundType).ToList();
            // Maps each description back to its fund type for Save; ToDictionary throws if two
            // fund types share a description.
            fundTypeMap = FundTypes.ToDictionary(i => i.GetDescription(), i => i);

            // If the stored text parses to a listed fund type, it is swapped for that type's
            // description, the form the editor shows and fundTypeMap keys on; a failed parse falls
            // back to the enum default, which changes the text only when that default is itself in
            // FundTypes.
            var fundType = Condition.CompareValue.ToEnum<FundType>().GetValueOrDefault();
            if (FundTypes.Contains(fundType))
            {
                Condition.CompareValue = fundType.GetDescription();
            }

            // Keeps TipVisibility in step when the user changes the condition type after
            // construction.
            Condition.PropertyChanged += Condition_PropertyChanged;
            TipVisibility = Condition.RuleConditionType == APIStructs.RuleConditionType.FundType ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        private void Condition_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if(e.PropertyName == nameof(APIStructs.RskCustomizeCondition.RuleConditionType))
            {
                TipVisibility = Condition.RuleConditionType == APIStructs.RuleConditionType.FundType ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }

        ICommand menuCommand;
        public ICommand MenuCommand
        {
            get
            {
                if (menuCommand == null)
                    menuCommand = new RelayCommand<FundType>(DoMenuCommand);
                return menuCommand;
            }
        }
        /// <summary>
        /// Writes the description rather than the enum name, and Save later maps it back through
        /// fundTypeMap.
        /// </summary>
        void DoMenuCommand(FundType fundType)
        {
            Condition.CompareValue = fundType.GetDescription();
        }



        public List<APIStructs.RuleConditionType> RuleConditionTypes { get; }
        
        public List<RuleCompareSign> RuleCompareSigns { get; }

        public APIStructs.RskCustomizeCondition Condition { get; }
        
        public EditorType EditorType { get; }

        public List<FundType> FundTypes { get; }

        Visibility tipVisibility;
        public Visibility TipVisibility
        {
            get { return tipVisibility; }
            set { Set(() => TipVisibility, ref tipVisibility, value); }
        }

        public ICommand SaveCommand
		{
			get
			{
				if (saveCommand == null)
					saveCommand = new RelayCommand<Window>(Save);
				return saveCommand;
			}
		}

		public ICommand CancelCommand
		{
			get
			{
				if (cancelCommand == null)
					cancelCommand = new RelayCommand<Window>(Cancel);
				return cancelCommand;
			}
		}

		/// <summary>
		/// Steps run in order, and the first failure shows a toast and returns, leaving the dialog
		/// open. Example: with type FundType and a description picked from the menu, the lookup
		/// succeeds, CompareValue becomes fundType.ToString(), and setting DialogResult to true
		/// closes the window so Show sends the request; typed text that matches no description is
		/// rejected.
		/// </summary>
		private void Save(Window window)
		{
            if (!Check())
                return;

            if (Condition.RuleConditionType != APIStructs.RuleConditionType.FundType && !Condition.CompareValue.IsNumberic())
            {
                Toast.Show("比较值必须为数字");
                return;
            }

            if (Condition.RuleConditionType == APIStructs.RuleConditionType.FundType)
            {
                if (fundTypeMap.TryGetValue(Condition.CompareValue, out var fundType))
                {
                    Condition.CompareValue = fundType.ToString();
                }
                else
                {
                    Toast.Show("比较值错误，请使用鼠标右键选择比较值");
                    return;
                }
            }

            window.DialogResult = true;
		}
		
		private void Cancel(Window window)
		{
            // A false result closes the window and Show sends nothing, though changes already
            // written into the passed object stay there.
            window.DialogResult = false;
		}

        /// <summary>
        /// Checks name, compare value and type in that order, showing only the first problem found.
        /// </summary>
        private bool Check()
        {
            if (Condition.RuleConditionName.IsEmpty())
            {
                Toast.Show("请输入规则条件名称");
                return false;
            }
            if (Condition.CompareValue.IsEmpty())
            {
                Toast.Show("请输入正确的比较值");
                return false;
            }
            if (Condition.RuleConditionType == APIStructs.RuleConditionType.Unknown)
            {
                Toast.Show("请选择规则条件类型");
                return false;
            }
            return true;
        }
    }

}

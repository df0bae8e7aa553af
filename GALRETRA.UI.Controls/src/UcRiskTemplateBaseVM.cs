/*
 * Shared view model behind each rule-type risk template page. It holds risk categories (RskType)
 * filtered by the subclass's RuleType, and the templates (RskTemplate) of the selected category.
 * DataCoach pushes full lists to the two handlers subscribed in the constructor. A category push
 * selects the first category, and the SelectedRskType setter then filters AllRskTemplate into
 * RskTemplateCollection. Commands open editor dialogs on new objects or JSON deep clones and send
 * confirmed changes through HttpChannel; this class does not change its own lists after those
 * calls, since they are refreshed only by later pushes.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    public abstract class UcRiskTemplateBaseVM : BaseViewModel
    {
        private RskTemplate selectedRskTemplate;
        private RskType selectedRskType;

        /// <summary>
        /// Has no setter, so the base always returns the enum's default value; subclasses override
        /// it, and OnRskType keeps only categories whose Scope contains it.
        /// </summary>
        public virtual RuleType RuleType
        {
            get;
        }
        /// <summary>
        /// Holds only the templates of the selected category; it is replaced wholesale on every
        /// reselection rather than edited item by item.
        /// </summary>
        DispatcherObservableCollection<RskTemplate> eskTemplateCollection = new DispatcherObservableCollection<RskTemplate>();
        DispatcherObservableCollection<RskType> rskTypeCollection = new DispatcherObservableCollection<RskType>();
        public UcRiskTemplateBaseVM()
        {
            InitCommand();
            InitSubMsg();
        }

        public RelayCommand AddRskTemplateCommand
        {
            get; set;
        }

        public RelayCommand<RuleType> AddRskTypeCommand
        {
            get; set;
        }

        /// <summary>
        /// Full template list from the last push, sorted by TemplateCode; it is the source for
        /// filtering and for the in-use check before deleting a category.
        /// </summary>
        public List<RskTemplate> AllRskTemplate
        {
            get; set;
        } = new List<RskTemplate>();
        public RelayCommand DelRskTemplateCommand
        {
            get; set;
        }

        public RelayCommand<RuleType> DelRskTypeCommand
        {
            get; set;
        }

        public DispatcherObservableCollection<RskTemplate> RskTemplateCollection
        {
            get => eskTemplateCollection;
            set => Set(() => RskTemplateCollection, ref eskTemplateCollection, value);
        }

        public DispatcherObservableCollection<RskType> RskTypeCollection
        {
            get => rskTypeCollection;
            set => Set(() => RskTypeCollection, ref rskTypeCollection, value);
        }


        public RskTemplate SelectedRskTemplate
        {
            get => selectedRskTemplate;
            set => Set(() => SelectedRskTemplate, ref selectedRskTemplate, value);
        }


        public RskType SelectedRskType
        {
            get => selectedRskType;
            set
            {
                Set(() => SelectedRskType, ref selectedRskType, value);
                // Setting null leaves the shown templates unchanged. Assigning the same category
                // again still runs the filter, which OnRskTemplate relies on.
                if (value != null)
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        RskTemplateCollection.Clear();
                        // A new collection is assigned so bound views get a property change. For
                        // example, with templates of TypeCode A, A and B, selecting category A
                        // shows the two A templates.
                        RskTemplateCollection = AllRskTemplate.Where(i => i.TypeCode == value.TypeCode).ToDispatcherObservableCollection();
                    });
                }
            }
        }

        public RelayCommand UpdRskTemplateCommand
        {
            get; set;
        }

        public RelayCommand<RuleType> UpdRskTypeCommand
        {
            get; set;
        }

        void DoAddRskTemplate(RskTemplate rskTemplate)
        {
            // The new template is tied to the currently selected category (its TypeCode is what
            // the server keeps). The add command can only run when SelectedRskType is not null.
            rskTemplate.RskType = selectedRskType;
            rskTemplate.TypeCode = selectedRskType.TypeCode;
            // The template is sent to the server only when the dialog closes with a true result;
            // cancelling discards the edits.
            if (WinAddRskTemplate.Show(rskTemplate, EditorType.Add) == true)
            {
                Net.HttpChannel.AddRskTemplate(rskTemplate);
            }
        }

        void DoAddRskType(RskType rskType, RuleType ruleType)
        {
            // A new category starts scoped only to the rule type passed by the command, replacing
            // any existing Scope list.
            rskType.Scope = new List<RuleType> { ruleType };
            if (WinAddRskType.Show(rskType, EditorType.Add) == true)
            {
                Net.HttpChannel.AddRskType(rskType);
            }
        }

        void DoDelRskTemplate(RskTemplate rskTemplate)
        {
            if (rskTemplate == null)
            {
                return;
            }
            // The user must confirm with Yes before the delete request is sent.
            if (MessageBoxEx.Show("是否删除[" + rskTemplate.TemplateName + "]?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk, System.Windows.MessageBoxResult.None) == System.Windows.MessageBoxResult.Yes)
            {
                Net.HttpChannel.DeleteRskTemplate(rskTemplate);
            }
        }



        void DoDelRskType(RskType rskType)
        {
            if (rskType != null)
            {
                // The check covers all templates, not only the visible ones, so a category used by
                // any template cannot be deleted.
                if (AllRskTemplate.Any(i => i.TypeCode == rskType.TypeCode))
                {
                    Toast.Show("[" + rskType.TypeName + "]关联外键,禁止删除!");
                    return;
                }
                if (MessageBoxEx.Show("是否删除[" + rskType.TypeName + "]?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Asterisk, System.Windows.MessageBoxResult.None) == System.Windows.MessageBoxResult.Yes)
                {
                    Net.HttpChannel.DeleteRskType(rskType);
                }
            }
        }
        /// <summary>
        /// Receives a clone, and re-ties it to the currently selected category before editing, the
        /// same way the add path does.
        /// </summary>
        void DoUpdRskTemplate(RskTemplate rskTemplate)
        {
            rskTemplate.RskType = selectedRskType;
            rskTemplate.TypeCode = selectedRskType.TypeCode;
            if (WinAddRskTemplate.Show(rskTemplate, EditorType.Modify) == true)
            {
                Net.HttpChannel.UploadRskTemplate(rskTemplate);
            }
        }


        void DoUpdRskType(RskType rskType)
        {
            if (WinAddRskType.Show(rskType, EditorType.Modify) == true)
            {
                Net.HttpChannel.UploadRskType(rskType);
            }
        }

        void InitCommand()
        {
            // The command parameter from the view supplies the rule type for the new category.
            AddRskTypeCommand = new RelayCommand<RuleType>(i => { DoAddRskType(new RskType(), i); });
            // The item is deep-cloned so that edits made in a cancelled dialog do not alter the
            // item shown in the list.
            UpdRskTypeCommand = new RelayCommand<RuleType>(i => { DoUpdRskType(SelectedRskType.DeepCloneJson()); }, i => SelectedRskType != null);
            DelRskTypeCommand = new RelayCommand<RuleType>(i => { DoDelRskType(SelectedRskType); }, i => SelectedRskType != null);

            AddRskTemplateCommand = new RelayCommand(() => { DoAddRskTemplate(new RskTemplate()); }, () => SelectedRskType != null);
            UpdRskTemplateCommand = new RelayCommand(() => { DoUpdRskTemplate(SelectedRskTemplate.DeepCloneJson()); }, () => SelectedRskTemplate != null);
            DelRskTemplateCommand = new RelayCommand(() => { DoDelRskTemplate(SelectedRskTemplate); }, () => SelectedRskTemplate != null);
        }

        void InitSubMsg()
        {
            DataCoach.Instance.SubEvent<RskType>(OnRskType);
            DataCoach.Instance.SubEvent<RskTemplate>(OnRskTemplate);
        }



        /// <summary>
        /// Replaces the whole template cache, sorts it, then reassigns the current category so its
        /// setter filters again against the new data.
        /// </summary>
        private void OnRskTemplate(List<RskTemplate> obj)
        {
            AllRskTemplate.Clear();
            AllRskTemplate.AddRange(obj.OrderBy(i => i.TemplateCode));
            SelectedRskType = SelectedRskType;//让风控模板刷新
        }

        private void OnRskType(List<RskType> obj)
        {
            RskTypeCollection.Clear();
            // Only categories scoped to this page's RuleType are kept, ordered by TypeCode.
            RskTypeCollection.AddRange(obj.Where(i => i.Scope.Contains(RuleType)).OrderBy(i => i.TypeCode));

            // An empty push keeps the previous selection, and with it the previously shown
            // templates.
            if (!RskTypeCollection.IsEmpty())
            {
                SelectedRskType = RskTypeCollection.First();
            }
        }
    }
}

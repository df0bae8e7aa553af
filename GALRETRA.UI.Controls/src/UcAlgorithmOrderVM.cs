/*
 * Builds the view model for an algorithmic order dialog on top of the direct-order base, adding
 * algorithm templates, their time windows and their parameters. The constructor rebases every
 * shared template's times to today and picks an initial template. Setting SelectedAlgoTemplate
 * decides which template CurrentTemplate points to, and the dialog edits CurrentTemplate. On
 * confirm, DoSureCommand validates CurrentTemplate and copies it into AlgoParameters through
 * CreateAlgoParams. It then asks the user and hands off to the base command, which closes the
 * window.
 */
namespace GALRETRA.UI.Controls
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    using GALRETRA.UI.Controls.Component.Algo;
    using GALRETRA.UI.CSS;
    using GALRETRA.UI.Framework;
    using GALRETRA.UI.Framework.DataStructs;
    using GALRETRA.UI.Structs;
    using GALRETRA.UI.Utility;

    using com.galretra.api;

    #endregion

    public class UcAlgorithmOrderVM : UcDirectOrderVM
    {
        #region Fields

        /// <summary>
        /// Parameters sent with the order. It is either passed in by the caller or created lazily
        /// in CreateAlgoParams.
        /// </summary>
        private TRXAlgoParameters algoParameters;

        /// <summary>
        /// Holds the same collection object as AlgoTemplateManager.Instance.AlgoTemplateList, so
        /// adding or removing templates here changes the manager's list.
        /// </summary>
        private DispatcherObservableCollection<AlgoTemplate> algoTemplateList;

        /// <summary>
        /// The template the dialog edits and submits. It is either the selected template or, when
        /// nothing is selected, NewTemplate.
        /// </summary>
        private AlgoTemplate currentTemplate;

        private Range displayOrderSizeRange;

        /// <summary>
        /// The unsaved template the user is naming. It is replaced with a fresh one after each
        /// successful add.
        /// </summary>
        private AlgoTemplate newTemplate;

        private AlgoTemplate selectedAlgoTemplate;

        #endregion

        #region Constructors and Destructors

        public UcAlgorithmOrderVM(IEnumerable<BasketLegTemplate> legs, TRXAlgoParameters algoParameters, CsrAccount account, bool isModify)
            : base(legs)
        {
            this.PxTypeList = this.Enums<PxType>().ToList();
            this.TradingConditionList = this.Enums<TradingCondition>().ToList();
            this.EligibleToTradingList = this.Enums<EligibleToTrading>().ToList();
            // NewTemplate is created before any selection, because the SelectedAlgoTemplate setter
            // reads NewTemplate.StartTime whenever it is given null.
            this.NewTemplate = new AlgoTemplate();
            this.AlgoStyles = this.Enums<AlgoStyle>();
            this.SelectedAlgoTemplate = new AlgoTemplate();
            this.AlgoParameters = algoParameters;
            this.Account = account;
            this.IsModify = isModify;
            this.AlgoSupplierArray = this.Enums<AlgoSupplier>();
            // The add command is disabled only while NewTemplate's Name is empty.
            this.AddTemplateCommand = new RelayCommand(this.DoAddTemplateCommand, () => this.NewTemplate?.Name.IsEmpty() != true);
            this.DeleteTemplateCommand = new RelayCommand<AlgoTemplate>(this.DoDeleteTemplateCommand);
            // Assigned through the field, so the AlgoTemplateList setter's auto-selection does not
            // run here.
            this.algoTemplateList = AlgoTemplateManager.Instance.AlgoTemplateList;

            // Moves each template's window onto today's date. With StartTimeType 0 the window
            // starts now and lasts During minutes, so During 30 at 10:00 gives an end of 10:30.
            // Any other type keeps the stored times of day on today's date.
            this.AlgoTemplateList.ForEach(i =>
            {
                if (i.StartTimeType == 0)
                {
                    i.StartTime = DateTime.Now;
                    i.EndTime = i.StartTime.AddMinutes(i.During);
                }
                else
                {
                    i.StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, i.StartTime.Hour, i.StartTime.Minute, i.StartTime.Second);
                    i.EndTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, i.EndTime.Hour, i.EndTime.Minute, i.EndTime.Second);
                }
            });

            // When at least one template's supplier is among the account's third-party suppliers,
            // the first template of the whole list becomes the selection. Otherwise the blank
            // AlgoTemplate set above stays selected.
            if (!this.AlgoTemplateList.Where(i => Account?.ThirdAlgoSupplier?.Contains(i.AlgoSupplier) == true).IsEmpty())
            {
                this.SelectedAlgoTemplate = this.AlgoTemplateList.FirstOrDefault();
                this.SelectedAlgoTemplate.SelectedAlgoType = this.SelectedAlgoTemplate.SelectedAlgoType;
            }

            // A single leg limits the displayed order size to between 0 and that leg's quantity.
            // For example, a leg of 5,000 gives a range from 0 to 5,000.
            if (legs != null && legs.Count() == 1)
            {
                var leg = legs?.FirstOrDefault();
                this.DisplayOrderSizeRange = new Range(0, leg.Quantity);
            }
            // Display order size can be edited only with no legs or exactly one leg. It is
            // disabled for baskets of two or more.
            this.SelectedAlgoTemplate.EnableDisplayOrderSize = legs == null || legs.Count() == 1;
        }

        #endregion

        #region Public Properties

        public RelayCommand AddTemplateCommand { get; set; }

        public TRXAlgoParameters AlgoParameters
        {
            get
            {
                return this.algoParameters;
            }
            set
            {
                this.Set(() => this.AlgoParameters, ref this.algoParameters, value);
            }
        }

        public CsrAccount Account { get; }

        public bool IsModify { get; }

        public IEnumerable<AlgoStyle> AlgoStyles { get; set; }

        public IEnumerable<AlgoSupplier> AlgoSupplierArray { get; set; }
        public List<bool> BoolList { get; } = new List<bool> { true, false };

        public DispatcherObservableCollection<AlgoTemplate> AlgoTemplateList
        {
            get
            {
                return this.algoTemplateList;
            }
            set
            {
                this.Set(() => this.AlgoTemplateList, ref this.algoTemplateList, value);
                // Fills an empty selection with the first template of a new, non-empty list.
                if (this.SelectedAlgoTemplate == null && !value.IsEmpty())
                {
                    this.SelectedAlgoTemplate = value.First();
                }
            }
        }

        public AlgoTemplate CurrentTemplate
        {
            get
            {
                return this.currentTemplate;
            }
            set
            {
                this.Set(() => this.CurrentTemplate, ref this.currentTemplate, value);
            }
        }

        public RelayCommand<AlgoTemplate> DeleteTemplateCommand { get; set; }


        public Range DisplayOrderSizeRange
        {
            get
            {
                return this.displayOrderSizeRange;
            }
            set
            {
                this.Set(() => this.DisplayOrderSizeRange, ref this.displayOrderSizeRange, value);
            }
        }

        public List<EligibleToTrading> EligibleToTradingList { get; set; }

        public AlgoTemplate NewTemplate
        {
            get
            {
                return this.newTemplate;
            }
            set
            {
                this.Set(() => this.NewTemplate, ref this.newTemplate, value);
            }
        }

        public List<PxType> PxTypeList { get; set; }

        public AlgoTemplate SelectedAlgoTemplate
        {
            get
            {
                return this.selectedAlgoTemplate;
            }
            set
            {
                this.Set(() => this.SelectedAlgoTemplate, ref this.selectedAlgoTemplate, value);
                // A null selection means the user is entering a new template, so CurrentTemplate
                // becomes NewTemplate. A start time of day before 09:30 is moved to 09:30 today,
                // so 08:15 becomes 09:30.
                if (value == null)
                {
                    if (this.NewTemplate.StartTime.TimeOfDay < new TimeSpan(9, 30, 0))
                    {
                        this.NewTemplate.StartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 9, 30, 0);
                    }
                    this.CurrentTemplate = this.NewTemplate;
                }
                else
                {
                    this.CurrentTemplate = value;
                }
            }
        }

        public List<TradingCondition> TradingConditionList { get; set; }

        #endregion

        #region Public Methods and Operators

        public override void DoSureCommand(Window obj)
        {
            // Rejects a window whose end is not strictly after its start. Equal times are rejected
            // too.
            if (this.CurrentTemplate.EndTime <= this.CurrentTemplate.StartTime)
            {
                Toast.Show($"[结束时间]必须大于[开始时间]");
                return;
            }

            // The Galretra extension, when present, checks its own input. Execution stops here if
            // that check fails.
            if (this.CurrentTemplate.GalretraExtend != null && !(this.CurrentTemplate.GalretraExtend.Check()))
            {
                return;
            }
            // Parameters are built before the confirmation prompt, so AlgoParameters is already
            // updated even if the user answers No.
            this.CreateAlgoParams();
            // The default message shows only the algorithm type. It is used as is when there are
            // two or more legs.
            var message = $"是否确认下单?\r\n算法类型[{CurrentTemplate.SelectedAlgoType.GetDescription()}]";
            if (this.Legs != null)
            {
                if (this.Legs.Count() == 1)
                {
                    var leg = this.Legs.First();
                    // The parameter text from AlgoParameters2String gets each space replaced by a
                    // line break, so every parameter sits on its own line in the dialog.
                    var str = new AlgoParameters2String().Convert(AlgoParameters, null, null, null).As<string>()?.Replace(" ", "\r\n");
                    // Only limit legs show an order price. Other price types leave the price out.
                    if (leg.PriceType == PriceType.LIMIT)
                    {
                        message = $"是否确认下单?\r\n代码[{leg.Symbol}]\r\n委托方向[{leg.TRXSide.GetDescription()}]\r\n价格类型[{leg.PriceTypeName}]\r\n委托价[{leg.Price}]\r\n委托数量[{leg.Quantity:N0}]\r\n\r\n{str}";
                    }
                    else
                    {
                        message = $"是否确认下单?\r\n代码[{leg.Symbol}]\r\n委托方向[{leg.TRXSide.GetDescription()}]\r\n价格类型[{leg.PriceTypeName}]\r\n委托数量[{leg.Quantity:N0}]\r\n\r\n{str}";
                    }
                }
                // Only a Yes answer reaches the base command, which sets DialogResult to true.
                if (MessageBoxEx.Show(message, MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, null, SizeToContent.Height) == MessageBoxResult.Yes)
                {
                    base.DoSureCommand(obj);
                }
            }
            else
            {
                // Without legs there is no order to confirm, so the dialog closes at once with a
                // positive result.
                obj.DialogResult = true;
            }
        }

        /// <summary>
        /// Clearing the selection makes NewTemplate the edited template, as the
        /// SelectedAlgoTemplate setter shows.
        /// </summary>
        internal void TemplateNameFocus()
        {
            this.SelectedAlgoTemplate = null;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies CurrentTemplate into AlgoParameters field by field. Enums travel as their names
        /// (AlgoName, PxType) or as int casts (Style, TradingCondition).
        /// </summary>
        private void CreateAlgoParams()
        {
            if (this.AlgoParameters == null)
            {
                this.AlgoParameters = new TRXAlgoParameters();
            }
            this.AlgoParameters.AlgoName = this.CurrentTemplate.SelectedAlgoType.ToString();
            // For templates of type 0 the start is reset to the moment of submission, which is
            // later than the check in DoSureCommand.
            if (this.CurrentTemplate.StartTimeType == 0)
            {
                this.CurrentTemplate.StartTime = DateTime.Now;
            }
            this.AlgoParameters.AmAuctionFlag = this.CurrentTemplate.AmAuctionFlag;
            this.AlgoParameters.BuyOnDownLimit = this.CurrentTemplate.BuyOnDownLimit;
            this.AlgoParameters.BuyOnUpLimit = this.CurrentTemplate.BuyOnUpLimit;
            this.AlgoParameters.CancelRate = this.CurrentTemplate.CancelRate;
            this.AlgoParameters.CloseAuctionFlag = this.CurrentTemplate.CloseAuctionFlag;
            this.AlgoParameters.CustomizedMinute = this.CurrentTemplate.CustomizedMinute;
            this.AlgoParameters.CustomizedPctOfPx = this.CurrentTemplate.CustomizedPctOfPx;
            // EligibleToTrading becomes true only for the Execute value. Every other value maps to
            // false.
            this.AlgoParameters.EligibleToTrading = this.CurrentTemplate.EligibleToTrading == EligibleToTrading.Execute;
            this.AlgoParameters.EndTime = this.CurrentTemplate.EndTime;
            this.AlgoParameters.IsAbsolutePx = this.CurrentTemplate.IsAbsolutePx;
            this.AlgoParameters.ParticipationRate = this.CurrentTemplate.ParticipationRate;
            this.AlgoParameters.PxType = this.CurrentTemplate.PxType.ToString();
            
            // The reference index is sent in upper case, and a null index stays null.
            this.AlgoParameters.ReferenceIndex = this.CurrentTemplate.ReferenceIndex?.ToUpper();
            this.AlgoParameters.RefPrice = this.CurrentTemplate.RefPrice;
            this.AlgoParameters.RelativePriceLimitOffset = this.CurrentTemplate.RelativePriceLimitOffset;
            this.AlgoParameters.SellOnDownLimit = this.CurrentTemplate.SellOnDownLimit;
            this.AlgoParameters.SellOnUpLimit = this.CurrentTemplate.SellOnUpLimit;
            this.AlgoParameters.StartTime = this.CurrentTemplate.StartTime;
            this.AlgoParameters.Style = (int)this.CurrentTemplate.Style;
            this.AlgoParameters.TradingCondition = (int)this.CurrentTemplate.TradingCondition;
            this.AlgoParameters.CountEligibleVolumeLimitPrice = this.CurrentTemplate.CountEligibleVolumeLimitPrice;
            this.AlgoParameters.ConditionControl = this.CurrentTemplate.ConditionControl;
            this.AlgoParameters.DisplayOrderSize = this.CurrentTemplate.DisplayOrderSize;
            // Only one supplier extension is serialized. It is ZC's or KFKJ's, and every other
            // supplier gets the Galretra one.
            if (this.CurrentTemplate.AlgoSupplier == AlgoSupplier.ThirdPartyZiCheng)
            {
                this.AlgoParameters.ExtendParam = this.CurrentTemplate.ZiChengExtend.ToString();
            }
            else if (this.CurrentTemplate.AlgoSupplier == AlgoSupplier.ThirdPartyKaFang)
            {
                this.AlgoParameters.ExtendParam = this.CurrentTemplate.KafangExtend.ToString();
            }
            else 
            {
                this.AlgoParameters.ExtendParam = this.CurrentTemplate.GalretraExtend.ToString();
            }
        }

        /// <summary>
        /// Template names must be unique. A duplicate name shows a toast and leaves the list and
        /// NewTemplate unchanged.
        /// </summary>
        private void DoAddTemplateCommand()
        {
            if (this.AlgoTemplateList.Contains(i => i.Name == this.NewTemplate.Name))
            {
                Toast.Show($"算法模板[{this.NewTemplate.Name}]已存在");
                return;
            }
            this.AlgoTemplateList.Add(this.NewTemplate);
            // Selecting the added template makes it CurrentTemplate, and the fresh NewTemplate is
            // ready for the next entry.
            this.SelectedAlgoTemplate = this.NewTemplate;
            this.NewTemplate = new AlgoTemplate();
        }

        /// <summary>
        /// Removal needs a Yes answer. The current selection is left as it is even when it is the
        /// deleted template.
        /// </summary>
        private void DoDeleteTemplateCommand(AlgoTemplate obj)
        {
            if (MessageBoxEx.Show($"是否删除算法模板:{obj.Name}?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                this.AlgoTemplateList.Remove(obj);
            }
        }

        #endregion
    }
}

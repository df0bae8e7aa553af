/*
 * View model pairing option types with option contracts. Option types arrive through a DataCoach
 * subscription and fill ExOptionTypeCollection sorted by SortCode. Selecting a type rebuilds
 * ExOptionCollection on the UI thread from AllExOptions, keeping contracts whose CallOrPut name
 * matches the type's OptionTypeCode, ordered by MdSymbol.
 */
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System.Collections.Generic;
using System.Linq;

namespace GALRETRA.UI.Controls
{
    public class OptionStandardClassify : GALRETRA.UI.CSS.BaseViewModel
    {
        DispatcherObservableCollection<EX_OptionType> exOptionTypeCollection = new DispatcherObservableCollection<EX_OptionType>();
        public DispatcherObservableCollection<EX_OptionType> ExOptionTypeCollection
        {
            get { return exOptionTypeCollection; }
            set { Set(() => ExOptionTypeCollection, ref exOptionTypeCollection, value); }
        }

		DispatcherObservableCollection<EX_Option> exOptionCollection = new DispatcherObservableCollection<EX_Option>();
		public DispatcherObservableCollection<EX_Option> ExOptionCollection
		{
			get { return exOptionCollection; }
			set { Set(() => ExOptionCollection, ref exOptionCollection, value); }
		}

		/// <summary>所有期权合约</summary>
		public List<EX_Option> AllExOptions { get; set; } = new List<EX_Option>();

		EX_OptionType selectedExOptionType;
		/// <summary>选中的可转换期权类型</summary>
		public EX_OptionType SelectedExOptionType
		{
			get { return selectedExOptionType; }
			set
			{
				// Stores the value even when it is null or unchanged. Only a non-null selection
				// refilters, so clearing the selection keeps the last contract list.
				Set(() => SelectedExOptionType, ref selectedExOptionType, value);
				if (value != null)
				{
                    DispatcherHelper.CheckBeginInvokeOnUI(() => {

                        // Empties the old collection before swapping in the new one, so anything
                        // still holding the old instance sees it empty.
                        ExOptionCollection.Clear();
                        // Compares string forms, so CallOrPut and OptionTypeCode can be different
                        // types as long as their names agree.
                        ExOptionCollection = AllExOptions.Where(i => i.CallOrPut.ToString() ==  value.OptionTypeCode.ToString()).OrderBy(i => i.MdSymbol).ToDispatcherObservableCollection();

                    });
				}
                 
            }
		}

		EX_Option selectedExOption;
		/// <summary>选中的可转换期权</summary>
		public EX_Option SelectedExOption
		{
			get { return selectedExOption; }
			set { Set(() => SelectedExOption, ref selectedExOption, value); }
		}

        public OptionStandardClassify()
        {
            // Takes the contract list once, when the view model is built.
            AllExOptions = DataCoach.Instance.GetDataList<EX_Option>();
            // OnExOptionTypeList runs each time DataCoach publishes the type list, and each call
            // replaces the list's contents.
            DataCoach.Instance.SubEvent<EX_OptionType>(OnExOptionTypeList);
        }

        private void OnExOptionTypeList(List<EX_OptionType> obj)
        {
            ExOptionTypeCollection.Clear();
            ExOptionTypeCollection.AddRange(obj.OrderBy(i => i.SortCode));
        }
    }
}

/*
 * View model that lets the user pick a classification mode, then a category within it, then a
 * future contract within that category. SelectedIndex chooses the mode: 0 lists product types from
 * DataCoach, 1 lists FutureContractType members and 2 lists FutureMainContType members. Setting it
 * rebuilds ExFutureTypeCollection and selects its first entry. That selection in turn rebuilds
 * ExFutureCollection on the UI thread from AllExFutures, keeping trading contracts whose product
 * ID or extension type name equals the category's Type. Both steps read SelectedIndex, so the
 * category list and the contract filter use the same mode.
 */
using GALRETRA.UI.Controls;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace GALRETRA.UI.Controls
{
    public class FutureStandardClassify : BaseViewModel
    {
        DispatcherObservableCollection<FutureStandardItem> exFutureTypeCollection = new DispatcherObservableCollection<FutureStandardItem>();
        public DispatcherObservableCollection<FutureStandardItem> ExFutureTypeCollection
        {
            get { return exFutureTypeCollection; }
            set { Set(() => ExFutureTypeCollection, ref exFutureTypeCollection, value); }
        }

        DispatcherObservableCollection<EX_FutureCommon> exFutureCollection = new DispatcherObservableCollection<EX_FutureCommon>();
        public DispatcherObservableCollection<EX_FutureCommon> ExFutureCollection
        {
            get { return exFutureCollection; }
            set { Set(() => ExFutureCollection, ref exFutureCollection, value); }
        }

        /// <summary>
        /// Source list that every contract filter reads; the constructor replaces it with the
        /// DataCoach list.
        /// </summary>
        public List<EX_FutureCommon> AllExFutures { get; set; } = new List<EX_FutureCommon>();

        /// <summary>
        /// Category entry where Type is the key compared against contract fields and Name is the
        /// display text.
        /// </summary>
        public class FutureStandardItem
        {
            public string Type { get; set; }
            public string Name { get; set; }
        }
		FutureStandardItem selectedExFutureType;
		/// <summary>选中的可转换为期货类型</summary>
		public FutureStandardItem SelectedExFutureType
		{
			get { return selectedExFutureType; }
			// Only a different instance triggers a refresh, so reselecting the same item leaves
			// ExFutureCollection as it is.
			set { if (selectedExFutureType != value) { Set(() => SelectedExFutureType, ref selectedExFutureType, value); SetExFuture(); } }
		}

		private void SetExFuture()
		{
            // 防止SetType，设置SelectedExFutureType时调用，此时selectedIndex设置为零，异步时间无法控制        
            if (SelectedExFutureType == null) { return; }
            // Clears the bound contract list at once, so the view shows nothing until the deferred
            // filter assigns a new collection.
            ExFutureCollection = null;

            // A pool thread only queues the filtering onto the UI thread, so it runs after the
            // current call returns. Errors caught here are logged as message text only.
            Task.Run(() =>
            {
                try
                {
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        // SelectedIndex is read when the queued action runs, not when SetExFuture
                        // was called.
                        switch (SelectedIndex)
                        {
                            // Mode 0 compares the category Type with FutureProductID and keeps
                            // only contracts with IsTrading set, sorted by MdSymbol.
                            case 0: { ExFutureCollection = AllExFutures.Where(i => i.FutureProductID == SelectedExFutureType.Type && i.IsTrading).OrderBy(i => i.MdSymbol).ToDispatcherObservableCollection(); } break;
                            // Mode 1 drops contracts without an ExtensionType. The rest must have
                            // a ContractType whose name equals Type, which OnContractType filled
                            // with a FutureContractType member's ToString().
                            case 1: { ExFutureCollection = AllExFutures.Where(i => i.ExtensionType != null ? (i.ExtensionType.ContractType.ToString() == SelectedExFutureType.Type ? i.IsTrading : false) : false).OrderBy(i => i.MdSymbol).ToDispatcherObservableCollection(); } break;
                            // Mode 2 applies the same check to HoldSharesMainContType, matching
                            // names produced by OnFutureMainContType.
                            case 2: { ExFutureCollection = AllExFutures.Where(i => i.ExtensionType != null ? (i.ExtensionType.HoldSharesMainContType.ToString() == SelectedExFutureType.Type ? i.IsTrading : false) : false).OrderBy(i => i.MdSymbol).ToDispatcherObservableCollection(); } break;
                            // For any other index this branch adds product types to the category
                            // list and leaves ExFutureCollection null.
                            default: { SetNormal(); } break;
                        }
                    });
                }
                catch (Exception ex)
                {
                    AppLog.ShellLogger.Error(ex.Message);
                }
            });
        }

        EX_FutureCommon selectedExFuture;
		/// <summary>选中的可转换期货</summary>
		public EX_FutureCommon SelectedExFuture
        {
            get { return selectedExFuture; }
            set { Set(() => SelectedExFuture, ref selectedExFuture, value); }
        }
        
        int selectedIndex;
		public int SelectedIndex
		{
			get { return selectedIndex; }
			// Changing the mode rebuilds the category list; assigning the current index does
			// nothing.
			set { if (selectedIndex != value) { Set(() => SelectedIndex, ref selectedIndex, value); SetType(); } }
		}
        
		public FutureStandardClassify()
        {
            // SelectedIndex already starts at 0, so the setter sees no change and skips SetType,
            // hence the explicit call below.
            SelectedIndex = 0;
            SetType();
            // SetType has already run, and the contract filter it triggered reads AllExFutures
            // only when the queued action executes.
            AllExFutures = DataCoach.Instance.GetDataList<EX_FutureCommon>();
        }


        private void SetType()
        {
            // Clears in place rather than replacing the collection, so bindings keep the same
            // instance.
            ExFutureTypeCollection.Clear();
            switch (SelectedIndex)
            {
                case 0: { SetNormal(); } break;
                case 1: { OnContractType(); } break;
                case 2: { OnFutureMainContType(); } break;
                default: { SetNormal(); } break;
            }
            // Selecting the first category triggers SetExFuture. If the list is empty, the
            // previous selection stays even though it came from another mode.
            if(!ExFutureTypeCollection.IsNullOrEmpty())
            {
                SelectedExFutureType = ExFutureTypeCollection.First();
            }
        }

        private void SetNormal()
        {
            // Reads product types from DataCoach each time this mode is chosen, and returns with
            // no categories when none come back.
            var tmpExFutureTypeList = DataCoach.Instance.GetDataList<EX_FutureType>();
            if (tmpExFutureTypeList.IsNullOrEmpty())
                return;
            // Entries with a blank product ID are skipped. Type holds the ID that mode 0 compares
            // with FutureProductID.
            foreach (var i in tmpExFutureTypeList.Where(x => !string.IsNullOrWhiteSpace(x.FutureProductID)))
            {
                ExFutureTypeCollection.Add(new FutureStandardItem() { Type = i.FutureProductID, Name = i.FutureProductName });
            }
        }

        private void OnContractType()
        {
            // Lists every FutureContractType member except Unknown, with the member name as Type
            // and its description as Name.
            var contractTypeEnums = this.Enums<FutureContractType>().Where(x => x != FutureContractType.Unknown);
            foreach (var i in contractTypeEnums)
            {
                ExFutureTypeCollection.Add(new FutureStandardItem() { Type = i.ToString(), Name = i.GetDescription() });
            }
        }

        private void OnFutureMainContType()
        {
            // Same pattern for FutureMainContType, excluding UNKNOWN.
            var fMainContTypeEnums = this.Enums<FutureMainContType>().Where(x => x != FutureMainContType.UNKNOWN);
            foreach(var i in fMainContTypeEnums)
            {
                ExFutureTypeCollection.Add(new FutureStandardItem(){ Type = i.ToString(), Name = i.GetDescription() });
            }
        }



    }
}

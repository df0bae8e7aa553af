/*
 * Backs the product charge dialog by keeping two editable lists of charge rows for one product:
 * rows whose MDSymbol is "-1", and rows tied to an ETF code. Each row tracks its state in
 * ContentOther.JsonOper. Rows arrive through the DataCoach subscription, which resets both lists
 * and marks every row QUY. The add commands mark rows Add, and the delete commands mark stored
 * rows Del and park them in DelChargeList. OkCommand validates with CheckData, sends deletions,
 * adds and updates over HttpChannel inside a loading view, and closes the window with the result;
 * CancelCommand asks for confirmation first when edits are pending.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Net;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows;
namespace GALRETRA.UI.Controls
{
    public class WinShowProductChargeVM : BaseViewModel
    {
        private CsrProductCharge selectedCsrProductCharge;
        private CsrProductCharge selectedCsrProductCharge1;

        /// <summary>
        /// Holds rows whose MDSymbol is "-1"; the "1"-suffixed collection, selection and commands
        /// handle rows with any other MDSymbol, which also need an ETF security.
        /// </summary>
        private DispatcherObservableCollection<CsrProductCharge> csrProductChargeCollection = new DispatcherObservableCollection<CsrProductCharge>();
        private DispatcherObservableCollection<CsrProductCharge> csrProductChargeCollection1 = new DispatcherObservableCollection<CsrProductCharge>();
        /// <summary>
        /// Stored rows the user removed, marked Del and sent for deletion on OK; rows added in this
        /// session never enter it.
        /// </summary>
        public List<CsrProductCharge> DelChargeList { get; set; } = new List<CsrProductCharge>();

        public WinShowProductChargeVM(CsrProduct csrProduct)
        {
            this.CsrProduct = csrProduct;
            // Markets offered for a row; Unknown_Destination is absent, and CheckData refuses to
            // save any row that still has it.
            this.DestinationList = new List<TRXMarket> { TRXMarket.SH_A, TRXMarket.SZ_A, TRXMarket.SHFE, TRXMarket.DCE, TRXMarket.CZCE, TRXMarket.CFFEX };
            this.InitCommand();
            // Every list delivered to OnCsrProductCharge replaces the current edits, including
            // pending deletions.
            DataCoach.Instance.SubEvent((Action<List<CsrProductCharge>>)this.OnCsrProductCharge);
        }
        public RelayCommand AddCommand { get; set; }
        public RelayCommand AddCommand1 { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
        public CsrProduct CsrProduct { get; set; }
        public DispatcherObservableCollection<CsrProductCharge> CsrProductChargeCollection
        {
            get
            {
                return this.csrProductChargeCollection;
            }
            set
            {
                base.Set(() => this.CsrProductChargeCollection, ref this.csrProductChargeCollection, value);
            }
        }
        public DispatcherObservableCollection<CsrProductCharge> CsrProductChargeCollection1
        {
            get
            {
                return this.csrProductChargeCollection1;
            }
            set
            {
                base.Set(() => this.CsrProductChargeCollection1, ref this.csrProductChargeCollection1, value);
            }
        }
        public RelayCommand DeleteCommand { get; set; }
        public RelayCommand DeleteCommand1 { get; set; }
        public IEnumerable<TRXMarket> DestinationList { get; set; }
        public CallBackCommand ETFCallBack { get; set; }
        public RelayCommand<Window> OkCommand { get; set; }
        public CsrProductCharge SelectedCsrProductCharge
        {
            get
            {
                return this.selectedCsrProductCharge;
            }
            set
            {
                base.Set(() => this.SelectedCsrProductCharge, ref this.selectedCsrProductCharge, value);
            }
        }
        public CsrProductCharge SelectedCsrProductCharge1
        {
            get
            {
                return this.selectedCsrProductCharge1;
            }
            set
            {
                base.Set(() => this.SelectedCsrProductCharge1, ref this.selectedCsrProductCharge1, value);
            }
        }
        /// <summary>
        /// Returns the first validation message, or null when both lists may be saved. Example: two
        /// first-grid rows with the same ProductID and Destination SH_A give equal tuples, so
        /// Distinct leaves 1 of 2 and the duplicate-market message is returned; in the second grid
        /// a duplicate also needs the same MDSymbol.
        /// </summary>
        private string CheckData()
        {
            if (this.CsrProductChargeCollection.Any(i => i.Destination == TRXMarket.Unknown_Destination))
                return "具有未知的[市场]信息";

            if (this.CsrProductChargeCollection1.Any(i => i.Destination == TRXMarket.Unknown_Destination))
                return "具有未知的[市场]信息";

            if (this.CsrProductChargeCollection1.Any(i => i.ETFSecurity == null))
                return "具有未知的[代码]信息";

            var repeatSet = this.CsrProductChargeCollection.Select(i => new Tuple<int, TRXMarket>(i.ProductID, i.Destination)).ToList();
            var repeatSet1 = this.CsrProductChargeCollection1.Select(i => new Tuple<int, TRXMarket, string>(i.ProductID, i.Destination, i.MDSymbol)).ToList();
            if (repeatSet.Count != repeatSet.Distinct().Count())
                return "在同一[产品]下具有相同的[市场]";

            if (repeatSet1.Count != repeatSet1.Distinct().Count())
                return "在同一[产品]下具有相同的[代码]";

            return null;
        }

        /// <summary>
        /// Stamps a new row with this dialog's customer and product and marks it Add, so OK posts
        /// it instead of updating it.
        /// </summary>
        private void DoAdd(CsrProductCharge csrProductCharge)
        {
            csrProductCharge.CustomerID = this.CsrProduct.CustomerID;
            csrProductCharge.ProductID = this.CsrProduct.ProductID;
            csrProductCharge.ContentOther.CsrProduct = this.CsrProduct;
            csrProductCharge.ContentOther.CsrCustomer = DataCoach.Instance.GetCustomer(csrProductCharge.CustomerID);
            csrProductCharge.ContentOther.JsonOper = JsonOper.Add;
            this.CsrProductChargeCollection.Add(csrProductCharge);
        }

        private void DoAdd1(CsrProductCharge csrProductCharge)
        {
            csrProductCharge.CustomerID = this.CsrProduct.CustomerID;
            csrProductCharge.ProductID = this.CsrProduct.ProductID;
            csrProductCharge.ContentOther.CsrProduct = this.CsrProduct;
            csrProductCharge.ContentOther.CsrCustomer = DataCoach.Instance.GetCustomer(csrProductCharge.CustomerID);
            csrProductCharge.ContentOther.JsonOper = JsonOper.Add;
            this.CsrProductChargeCollection1.Add(csrProductCharge);
        }

        /// <summary>
        /// Acts only after confirmation: a row added in this session is simply dropped because it
        /// has not been sent yet, while a stored row is marked Del and queued in DelChargeList.
        /// </summary>
        private void DoDelete(CsrProductCharge csrProductCharge)
        {
            if (MessageBoxEx.Show("是否确认删除[" + csrProductCharge.ContentOther.CsrProduct.ShortName + "],[" + csrProductCharge.Destination.GetDescription() + "]市场的产品费率") == MessageBoxResult.OK)
            {
                if (csrProductCharge.ContentOther.JsonOper != JsonOper.Add)
                {
                    csrProductCharge.ContentOther.JsonOper = JsonOper.Del;
                    this.DelChargeList.Add(csrProductCharge);
                }
                this.CsrProductChargeCollection.Remove(csrProductCharge);
            }
        }

        /// <summary>
        /// Works like DoDelete for the ETF grid; the prompt also names the row's security, which is
        /// left blank when ETFSecurity is null.
        /// </summary>
        private void DoDelete1(CsrProductCharge csrProductCharge)
        {
            if (MessageBoxEx.Show("是否确认删除["+ csrProductCharge.ContentOther.CsrProduct.ShortName + "] ["+ csrProductCharge.ETFSecurity?.Stock.ShortName + "] [" + csrProductCharge.Destination.GetDescription() + "]市场的产品费率") == MessageBoxResult.OK)
            {
                if (csrProductCharge.ContentOther.JsonOper != JsonOper.Add)
                {
                    csrProductCharge.ContentOther.JsonOper = JsonOper.Del;
                    this.DelChargeList.Add(csrProductCharge);
                }
                this.CsrProductChargeCollection1.Remove(csrProductCharge);
            }
        }

        /// <summary>
        /// Supplies ETFCallBack with a page of ETF securities. The filter is upper-cased and
        /// matched against the symbol or the stock's PinYin, and an empty filter matches all.
        /// Results sort by where the filter occurs in the symbol, then by symbol, so PinYin-only
        /// matches get -1 and come first. Example: pageNum 2 with pageSize 20 skips 40 and takes
        /// 20.
        /// </summary>
        private System.Collections.IList DoETFCallBack(string filter, Int32 pageNum, Int32 pageSize)
        {
            filter = filter.ToUpper();
            return DataCoach.Instance.GetData<EX_ETFSecurity>().Where(i => filter.IsEmpty() || i.MdETFSymbol.ToUpper().Contains(filter) || i.Stock.PinYin.ToUpper().Contains(filter)).OrderBy(i => i.MdETFSymbol.ToUpper().IndexOf(filter)).ThenBy(i => i.MdETFSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }

        private void InitCommand()
        {
            this.AddCommand = new RelayCommand(() =>
            {
                // Default charge values for a new first-grid row; new ETF-grid rows start with
                // only the two Cs buy charges set.
                this.DoAdd(new CsrProductCharge() { CsBuyServiceCharge = 0.09, CsBuyTranferCharge = 0.02, CsSellServiceCharge = 0.09, CsSellTranferCharge = 0.02, EtfBuyServiceCharge = 0.05, EtfCreationTranferCharge = 0.025, EtfRedemptionTranferCharge = 0.025, EtfSellServiceCharge = 0.05, SellStamp = 1 });
            });
            this.AddCommand1 = new RelayCommand(() =>
            {
                this.DoAdd1(new CsrProductCharge() { CsBuyServiceCharge = 0.09, CsBuyTranferCharge = 0.02 });
            });
            // The can-execute checks keep each delete command disabled until a row is selected in
            // the matching grid.
            this.DeleteCommand = new RelayCommand(() =>
            {
                this.DoDelete(this.SelectedCsrProductCharge);
            }, () => this.SelectedCsrProductCharge != null);
            this.DeleteCommand1 = new RelayCommand(() =>
            {
                this.DoDelete1(this.SelectedCsrProductCharge1);
            }, () => this.SelectedCsrProductCharge1 != null);
            this.OkCommand = new RelayCommand<Window>((win) =>
            {
                // A validation failure shows a toast and keeps the dialog open.
                var ret = this.CheckData();
                if (!string.IsNullOrWhiteSpace(ret))
                {
                    Toast.Show(ret);
                    return;
                }
                LoadingView.Show(ct =>
                {

                    // Requests go out in this order: deletions first, then a one-second pause,
                    // then adds and updates for the first grid, then for the ETF grid; rows still
                    // marked QUY are not sent.
                    foreach (var item in this.DelChargeList.Where(i => i.ContentOther.JsonOper == JsonOper.Del))
                    {
                        HttpChannel.DeleteCsrProductCharge(item);//删除
                    }

                    Thread.Sleep(1000);
                    foreach (var item in this.CsrProductChargeCollection)
                    {
                        if (item.ContentOther.JsonOper == JsonOper.Add)
                            HttpChannel.AddCsrProductCharge(item);
                        else if (item.ContentOther.JsonOper == JsonOper.UPD)
                            HttpChannel.UploadCsrProductCharge(item);
                    }

                    foreach (var item in this.CsrProductChargeCollection1)
                    {
                        if (item.ContentOther.JsonOper == JsonOper.Add)
                            HttpChannel.AddCsrProductCharge(item);
                        else if (item.ContentOther.JsonOper == JsonOper.UPD)
                            HttpChannel.UploadCsrProductCharge(item);
                    }
                    return true;
                }, ct =>
                {
                    // The completion callback's value becomes the window's DialogResult, which
                    // closes the modal dialog and is what Show returns.
                    win.DialogResult = ct;
                }, "正在保存");          
            });
            this.CancelCommand = new RelayCommand<Window>((win) =>
            {
                // Closing is silent when every first-grid row is still QUY and no deletion is
                // pending; otherwise the user must confirm discarding the edits.
                if (!this.CsrProductChargeCollection.All(i => i.ContentOther.JsonOper == JsonOper.QUY) || this.DelChargeList.Count > 0)
                {
                    if (MessageBoxEx.Show("您已对产品费率表进行了修改，确定将忽略您的修改并关闭页面") == MessageBoxResult.OK)
                        win.DialogResult = false;
                }
                else
                {
                    win.DialogResult = false;
                }

            });
            this.ETFCallBack = new CallBackCommand(DoETFCallBack);
        }

        /// <summary>
        /// Rebuilds both lists from a freshly delivered set: it clears edits and pending deletions,
        /// marks every row QUY, and fills in customer and product links where the customer is
        /// missing.
        /// </summary>
        private void OnCsrProductCharge(List<CsrProductCharge> obj)
        {
            this.DelChargeList.Clear();
            this.CsrProductChargeCollection.Clear();
            this.CsrProductChargeCollection1.Clear();

            obj.ForEach(i =>
            {
                i.ContentOther.JsonOper = JsonOper.QUY;
                if (i.ContentOther.CsrCustomer == null)
                {
                    i.ContentOther.CsrCustomer = DataCoach.Instance.GetCustomer(i.CustomerID);
                    i.ContentOther.CsrProduct = DataCoach.Instance.GetProduct(i.ProductID);
                }
            });

            // Keeps only this product's rows and splits them on MDSymbol "-1"; since ProductID is
            // filtered to a single value, the ordering is effectively by Destination.
            this.CsrProductChargeCollection.AddRange(obj.Where(i => i.ProductID == this.CsrProduct.ProductID && i.MDSymbol == "-1").OrderBy(i => i.ProductID).ThenBy(i => i.Destination));
            this.CsrProductChargeCollection1.AddRange(obj.Where(i => i.ProductID == this.CsrProduct.ProductID && i.MDSymbol != "-1").OrderBy(i => i.ProductID).ThenBy(i => i.Destination)); 
        }
    }
}

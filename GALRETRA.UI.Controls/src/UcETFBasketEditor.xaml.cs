/*
 * Shows a modal dialog for adding or editing an ETF basket entry. Show builds the window around a
 * view model that keeps a reference to the caller's EX_ETFBasket, blocks in ShowDialog and then
 * returns DialogResult. The caller reads the edited values from its own instance after a true
 * result. Save runs CheckData: a message is shown and the dialog stays open, otherwise
 * DialogResult becomes true. Cancel sets it to false. A lookup callback pages through cached
 * stocks on the permitted exchanges.
 */
using Prism.Mvvm;
using System.Windows;
using com.galretra.api;
using System.Collections.Generic;
using GALRETRA.UI.Utility;
using System.Linq;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.CSS;

namespace GALRETRA.UI.Controls
{
    public partial class UcETFBasketEditor : GALRETRA.UI.CSS.WindowBase
    {
        public UcETFBasketEditor(EX_ETFBasket exETFBasket, EditorType editorType)
        {
            InitializeComponent();
            // The window title is the editor type's description followed by the basket label.
            Title = editorType.GetDescription() + "ETF基金篮子";
            DataContext = new UcETFBasketEditorVM(exETFBasket, editorType);
        }
 
        public static bool? Show(EX_ETFBasket exETFBasket, EditorType editorType)
        {
            UcETFBasketEditor window = new UcETFBasketEditor(exETFBasket, editorType);
            window.ShowDialog();
            return window.DialogResult;
        }
    }

    class UcETFBasketEditorVM : BaseViewModel
    {
        EX_ETFBasket exETFBasket;
        public EX_ETFBasket ExETFBasket
        {
            get => exETFBasket;
            set => Set(() => ExETFBasket, ref exETFBasket, value);
        }    
        public List<TRXMarket> DestinationList { get; set; } = new List<TRXMarket>();
        public List<ETFReplaceFlag> ReplaceFlagList { get; set; } = new List<ETFReplaceFlag>();
        /// <summary>
        /// Only the Shanghai exchange is allowed, and a new array is built on every read.
        /// </summary>
        public Exchange[] ExChangedArray
        {
            get => new Exchange[] { Exchange.SH};                
        }

        bool isAdd;
        public bool IsAdd
        {
            get => isAdd;
            set => Set(() => IsAdd, ref isAdd, value);
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public UcETFBasketEditorVM(EX_ETFBasket exETFBasket, EditorType editorType)
        {
            ExETFBasket = exETFBasket;
            IsAdd = editorType == EditorType.Add;
            // Both choice lists hold every enum member except the unknown placeholder.
            DestinationList = GALRETRA.UI.Utility.LinqExtend.Enums<TRXMarket>(this).Where(i => i != TRXMarket.Unknown_Destination).ToList();
            ReplaceFlagList = GALRETRA.UI.Utility.LinqExtend.Enums<ETFReplaceFlag>(this).Where(i => i != ETFReplaceFlag.UnknownEtfreplaceFlag).ToList();
            SaveCommand = new RelayCommand<Window>(win =>
            {    
                var checkResult = CheckData(ExETFBasket);
                // A non-empty message means the check failed.
                if (!checkResult.IsEmpty())
                {
                    Toast.Show(checkResult);
                    return;
                }
                // Setting DialogResult on a window shown with ShowDialog closes it.
                win.DialogResult = true;
            });
            CancelCommand = new RelayCommand<Window>(win =>
            {
                win.DialogResult = false;
            });
            StockCallBack = new CallBackCommand(DoStockCallBack);
        }
        public RelayCommand<Window> SaveCommand { get; set; }
        public RelayCommand<Window> CancelCommand { get; set; }
        public CallBackCommand StockCallBack { get; set; }

        /// <summary>
        /// Checks run in order and the first failure is returned, so the ETF code is checked only
        /// once the security code is filled in.
        /// </summary>
        private string CheckData(EX_ETFBasket item)
        {
            if (item.MdSymbol.IsEmpty())
            {
                return "[证券代码]不能为空";
            }
            if (item.MdETFSymbol.IsEmpty())
            {
                return "[ETF代码]不能为空";
            }
            return null;
        }

        /// <summary>
        /// pageNum counts from zero: pageNum 2 with pageSize 20 skips 40 matches and returns the
        /// next 20.
        /// </summary>
        private System.Collections.IList DoStockCallBack(string filter, int pageNum, int pageSize)
        {
            // Matches are ranked by where the filter occurs in the symbol, then in the pinyin,
            // then by symbol. With an empty filter IndexOf gives 0 for all, so only the symbol
            // order applies.
            return DataCoach.Instance.GetData<EX_Stock>().Where(i => (filter.IsEmpty() || i.MdSymbol.Contains(filter) || i.PinYin.Contains(filter)) && ExChangedArray.Contains(i.Exchange)).OrderBy(i => i.MdSymbol.IndexOf(filter)).ThenBy(i => i.PinYin.IndexOf(filter)).ThenBy(i => i.MdSymbol).Skip(pageNum * pageSize).Take(pageSize).ToList();
        }
    }
}

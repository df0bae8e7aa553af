/*
 * Shows a modal dialog for algorithm parameter settings, optionally tied to basket legs and an
 * account. Show calls StopSubMarket on every leg, builds the window and blocks on ShowDialog until
 * it closes. The constructor adjusts the layout from the leg count and binds a view model built
 * from the same inputs. The filter handler uses the stored Account to decide which templates and
 * suppliers are listed.
 */
using com.galretra.api;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Structs;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// UcAlgorithmOrder.xaml 的交互逻辑
    /// </summary>
    public partial class UcAlgorithmOrder : CSS.WindowBase
    {
        private readonly UcAlgorithmOrderVM vm;

        public CsrAccount Account { get; }

        public UcAlgorithmOrder(TRXAlgoParameters algoParameters,
            IEnumerable<BasketLegTemplate> legs, CsrAccount account, bool isModify)
        {
            InitializeComponent();
            // The null check runs first so Count() is never called on null; with no legs or a
            // single leg the Data element is hidden.
            if (legs == null || legs.Count() < 2)
            {
                Data.Visibility = Visibility.Collapsed;
            }
            // A null legs argument means only a template is being edited, so the title changes.
            if (legs == null)
            {
                Title = "算法模板";
            }
            // The same view model instance is kept in vm so event handlers can call it directly.
            DataContext = vm = new UcAlgorithmOrderVM(legs, algoParameters, account, isModify);
            Account = account;
        }

        /// <summary>
        /// 算法参数设置
        ///     algoParameters:当前算法参数配置
        /// </summary>
        public static bool? Show(TRXAlgoParameters algoParameters, CsrAccount account,
            IEnumerable<BasketLegTemplate> legs = null, bool isModify = false)
        {
            if (legs != null)
            {
                foreach (var item in legs)
                {
                    item.StopSubMarket();
                }
            }
            UcAlgorithmOrder win = new UcAlgorithmOrder(algoParameters, legs, account, isModify);
            win.ShowDialog();
            return win.DialogResult;
        }

        private void TextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            vm.TemplateNameFocus();
        }

        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            AlgoTemplate model = e.Item as AlgoTemplate;
            if (model != null)
            {
                // Templates whose supplier is AlgoSupplier.SelfAlgo always pass; any other supplier
                // passes only when the account's ThirdAlgoSupplier list contains it, so a null
                // account or null list hides every third-party template.
                e.Accepted = model.AlgoSupplier != AlgoSupplier.SelfAlgo ? Account?.ThirdAlgoSupplier?.Contains(model.AlgoSupplier) == true : true;
            }
            else if (e.Item is AlgoSupplier supplier)
            {
                // Bare AlgoSupplier items follow the same rule as templates; items of any other
                // type leave e.Accepted unchanged.
                e.Accepted = supplier != AlgoSupplier.SelfAlgo ? Account?.ThirdAlgoSupplier?.Contains(supplier) == true : true;
            }
        }
    }
}

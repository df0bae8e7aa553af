/*
 * Release-instruction panel that binds to its own UcReleaseInstructVM and keeps a visible tab
 * selected. Once loaded, every tab reports visibility changes, and on each change the first
 * visible tab is selected.
 */
using GALRETRA.UI.Controls.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;


namespace GALRETRA.UI.Controls
{

    /// <summary>
    /// UcReleaseInstruct.xaml 的交互逻辑
    /// </summary>
    public partial class UcReleaseInstruct : MessageMenuUserControl
    {
        private readonly UcReleaseInstructVM vm;

        public UcReleaseInstruct()
        {
            InitializeComponent();
            this.DataContext = vm = new UcReleaseInstructVM();
            this.Loaded += UcReleaseInstruct_Loaded;
        }

        private void Num_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            market.IsOpen = true;
        }

        private void TabItem_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Walks the tabs in order and selects the first visible one, so hiding the selected
            // tab moves the selection to the earliest tab still shown.
            foreach (var item in Tab.Items)
            {
                if(item is TabItem tabItem)
                {
                    if(tabItem.Visibility == Visibility.Visible)
                    {
                        tabItem.IsSelected = true;
                        break;
                    }
                }
            }
        }

        private void TextBox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicking the text box hands focus handling to the basket template view model.
            vm.BasketTemplateVM.TemplateNameFocus();
        }

        private void UcReleaseInstruct_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (var item in Tab.Items)
            {
                if (item is TabItem tabItem)
                {
                    // Removing the handler before adding it keeps one subscription per tab even if
                    // Loaded fires more than once.
                    tabItem.IsVisibleChanged -= TabItem_IsVisibleChanged;
                    tabItem.IsVisibleChanged += TabItem_IsVisibleChanged;
                }
            }
        }
    }
}

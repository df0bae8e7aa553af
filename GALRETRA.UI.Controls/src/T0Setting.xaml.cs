/*
 * Settings window for T0 trading. It binds to a view model that loads the saved setting and lists
 * the options of each setting enum for selection, then saves the setting when the window closes.
 */
namespace GALRETRA.UI.Controls
{
    using CSS;
    using Framework;
    using Structs;
    using System.Collections.Generic;
    using System.Linq;
    using Utility;

    public partial class T0Setting : WindowBase {
        public T0Setting() {
            this.InitializeComponent();
            this.DataContext = this.ViewModel = new T0SettingViewModel();
        }

        public T0SettingViewModel ViewModel { get; }

        protected override void OnClosed(System.EventArgs e) {
            base.OnClosed(e);
            // Every close saves the setting, so edits made in the window are kept without a
            // separate confirm step.
            this.ViewModel.Setting.Save();
        }
    }

    public class T0SettingViewModel {
        /// <summary>
        /// Loaded when the view model is created; this is the object that OnClosed saves.
        /// </summary>
        public T0TradeSetting Setting { get; set; } = T0TradeSetting.Get();

        /// <summary>
        /// Each option list is built by LinqExtend.Enums for its setting enum and bound as a choice
        /// source.
        /// </summary>
        public List<AskBidPriceType> PriceTypes { get; set; } = LinqExtend.Enums<AskBidPriceType>(null).ToList();

        public List<OrderRetain> OrderRetains { get; set; } = LinqExtend.Enums<OrderRetain>(null).ToList();

        public List<OrderFocus> OrderFocuses { get; set; } = LinqExtend.Enums<OrderFocus>(null).ToList();

        public List<PriceChangUnit> PriceChangUnits { get; set; } = LinqExtend.Enums<PriceChangUnit>(null).ToList();

        public List<OrderQuantiySetting> OrderQuantitySettings { get; set; } = LinqExtend.Enums<OrderQuantiySetting>(null).ToList();

        public List<KeyModifyType> KeyModifyTypes { get; set; } = LinqExtend.Enums<KeyModifyType>(null).ToList();
    }
}

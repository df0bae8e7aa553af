/*
 * View model for a futures order settings window. The constructor wires the Sure and Cancel
 * commands, fills three option lists from the values of three enum types, and then loads the saved
 * settings from the durable SQLite store. LoadSetting reads one FutureConfig. If none exists, it
 * stores a new one and shows the defaults; otherwise it copies the stored choices into the bound
 * properties. OnSure builds a config from the current properties, writes it, announces the change
 * through FutureConfig.SendChanged and closes the window. Failures in either step are logged and
 * shown as a toast.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Linq;
using System.Windows.Input;

namespace GALRETRA.UI.Controls
{
    public class FutureSettingViewModel : BaseViewModel
    {
        public FutureSettingViewModel(WindowBase window)
        {
            Window = window;
            CancelCommand = new DelegateCommand<object>(OnCancel);
            SureCommand = new DelegateCommand<object>(OnSure);
            FutureSettingOrderPriceTypes = this.Enums<FutureSettingOrderPriceType>().ToList();
            FutureSettingOrderPriceOperationTypes = this.Enums<FutureSettingOrderPriceOperationType>().ToList();
            FutureSettingOrderQtyTypes = this.Enums<FutureSettingOrderQtyType>().ToList();
            // LoadSetting runs last, so the first values the view sees are the stored ones or the
            // defaults rather than the field initialisers.
            LoadSetting();
        }

        /// <summary>
        /// Starts at 0, the same value LoadSetting uses as the default when no config is stored.
        /// </summary>
        private int tickCount = 0;
        public int TickCount
        {
            get { return tickCount; }
            set { Set(() => TickCount, ref tickCount, value); }
        }

        private FutureSettingOrderPriceType futureSettingOrderPriceType;

        public FutureSettingOrderPriceType FutureSettingOrderPriceType
        {
            get { return futureSettingOrderPriceType; }
            set
            {
                Set(() => FutureSettingOrderPriceType, ref futureSettingOrderPriceType, value);
            }
        }


        private FutureSettingOrderPriceOperationType futureSettingOrderPriceOperationType;

        public FutureSettingOrderPriceOperationType FutureSettingOrderPriceOperationType
        {
            get { return futureSettingOrderPriceOperationType; }
            set { Set(() => FutureSettingOrderPriceOperationType, ref futureSettingOrderPriceOperationType, value); }
        }


        private FutureSettingOrderQtyType futureSettingOrderQtyType;

        public FutureSettingOrderQtyType FutureSettingOrderQtyType
        {
            get { return futureSettingOrderQtyType; }
            set { Set(() => FutureSettingOrderQtyType, ref futureSettingOrderQtyType, value); }
        }

        private System.Collections.Generic.List<FutureSettingOrderPriceType> futureSettingOrderPriceTypes;

        public System.Collections.Generic.List<FutureSettingOrderPriceType> FutureSettingOrderPriceTypes
        {
            get { return futureSettingOrderPriceTypes; }
            set { Set(() => FutureSettingOrderPriceTypes, ref futureSettingOrderPriceTypes, value); }
        }

        private System.Collections.Generic.List<FutureSettingOrderPriceOperationType> futureSettingOrderPriceOperationTypes;

        public System.Collections.Generic.List<FutureSettingOrderPriceOperationType> FutureSettingOrderPriceOperationTypes
        {
            get { return futureSettingOrderPriceOperationTypes; }
            set { Set(() => FutureSettingOrderPriceOperationTypes, ref futureSettingOrderPriceOperationTypes, value); }
        }

        private System.Collections.Generic.List<FutureSettingOrderQtyType> futureSettingOrderQtyTypes;

        public System.Collections.Generic.List<FutureSettingOrderQtyType> FutureSettingOrderQtyTypes
        {
            get { return futureSettingOrderQtyTypes; }
            set { Set(() => FutureSettingOrderQtyTypes, ref futureSettingOrderQtyTypes, value); }
        }

        /// <summary>
        /// Starts at 1, matching the default LoadSetting applies when no config row exists.
        /// </summary>
        private int fixCount = 1;

        public int FixCount
        {
            get { return fixCount; }
            set { Set(() => FixCount, ref fixCount, value); }
        }

        public ICommand SureCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }


        /// <summary>
        /// The window that hosts this view model; both commands close it.
        /// </summary>
        WindowBase Window { get; set; }
        private void LoadSetting()
        {
            try
            {
                // The code treats the query result as a single config, with null meaning nothing
                // is stored yet.
                var config = SqliteHelper.Instance(DBFileType.Durable).Query<FutureConfig>();

                if (config == null)
                {
                    // The new row is stored first, but the properties below are set explicitly
                    // rather than read back from the new object.
                    config = new FutureConfig();
                    SqliteHelper.Instance(DBFileType.Durable).Add(config);
                    FutureSettingOrderPriceType = FutureSettingOrderPriceType.Last;
                    FutureSettingOrderPriceOperationType = FutureSettingOrderPriceOperationType.Manual;
                    FutureSettingOrderQtyType = FutureSettingOrderQtyType.Available;
                    this.FixCount = 1;
                    this.TickCount = 0;
                }
                else
                {
                    this.FutureSettingOrderPriceType = config.FutureSettingOrderPriceType;
                    this.FutureSettingOrderPriceOperationType = config.FutureSettingOrderPriceOperationType;
                    this.FutureSettingOrderQtyType = config.FutureSettingOrderQtyType;
                    this.FixCount = config.FixCount;
                    this.TickCount = config.TickCount;
                }
            }
            catch (Exception ex)
            {
                // If the query or insert throws, the properties keep whatever values were assigned
                // before the failure, and the window still opens.
                AppLog.ShellLogger.Error(ex.Message);
                Toast.Show(ex.Message);
            }
        }

        private void OnSure(object o)
        {
            try
            {
                // A new config is built from the bound values instead of editing the loaded one,
                // and that object is what Update receives.
                var config = new FutureConfig();
                config.FutureSettingOrderPriceOperationType = FutureSettingOrderPriceOperationType;
                config.FutureSettingOrderPriceType = FutureSettingOrderPriceType;
                config.FutureSettingOrderQtyType = FutureSettingOrderQtyType;
                config.FixCount = this.FixCount;
                config.TickCount = this.TickCount;
                SqliteHelper.Instance(DBFileType.Durable).Update(config);
                // The change is broadcast only after Update succeeds. If Update throws, nothing is
                // sent, the window stays open and the error is shown.
                FutureConfig.SendChanged(config);
                Window.Close();
            }
            catch (Exception ex)
            {
                AppLog.TradeLogger.Error(ex);
                Toast.Show(ex.Message);
            }
        }

        private void OnCancel(object o)
        {
            // Cancel writes nothing, so edits made in the window are discarded.
            if(this.Window!=null)
            this.Window.Close();
        }
    }
}

/*
 * Hosts the trading client's main shell window and the view model behind its log and command
 * console. The window wires up global key handling, file drag-and-drop, multi-screen drag overlays
 * and startup prompts, and it saves and restores the view layout through the durable SQLite store.
 * Loaded creates the layout row that Closed later updates, so startup must run before shutdown can
 * save. The view model holds the console command text and steps through the known console command
 * types with Up and Down. It runs a command behind a loading view and writes any output to a
 * chosen JSON file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using com.cytatix.jalratra.common.netcomm.proto;
using com.galretra.api;
using com.galretra.api.impl;
using GALRETRA.UI.Client.Views;
using GALRETRA.UI.Controls;
using GALRETRA.UI.Controls.Component.UdpCancel;
using GALRETRA.UI.Controls.Component.ViewUtils;
using GALRETRA.UI.Controls.ConUtils;
using GALRETRA.UI.Controls.Models;
using GALRETRA.UI.Controls.Models.ExportModels;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.HotKey;
using GALRETRA.UI.Framework.Models;
using GALRETRA.UI.Structs;
using GALRETRA.UI.Utility;
using static GALRETRA.UI.Utility.AppLog;
using UserType = GALRETRA.UI.Structs.UserType;

namespace GALRETRA.UI.Client
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : ShellWindow
    {




        private readonly MainWindowViewModel vm;

        /// <summary>
        /// Overlay windows shown while Ctrl+Alt is held, keyed by screen bounds so that each screen
        /// gets at most one overlay until key-up closes and clears them all.
        /// </summary>
        private readonly Dictionary<Rect, DragView> dragViews = new Dictionary<Rect, DragView>();
        /// <summary>
        /// The window that was active before the overlays appeared, so that it can be focused again
        /// once they close.
        /// </summary>
        private Window activedWindow;

        public MainWindow()
        {
            InitializeComponent();

            AllowDrop = true;
            Application.Current.MainWindow = this;
            log.Document = DataCoach.Instance.LogFlowDocument;
            console.Document = DataCoach.Instance.ConsoleFlowDocument;
            // The view model keeps the command TextBox so that it can focus it when the console is
            // shown.
            vm = new MainWindowViewModel(CommandTB);
            vm.SetOwner(this, this);
            DataContext = vm;

            PreviewDragEnter += MainWindow_DragEnter;
            PreviewDrop += MainWindow_Drop;
            Loaded += MainWindow_Loaded;
            Closed += MainWindow_Closed;
            // Class handlers apply to every Window in the application, not just this one, so the
            // Ctrl+Tab switcher and screen overlays respond whichever window has focus.
            EventManager.RegisterClassHandler(typeof(Window), UIElement.KeyDownEvent,
                new KeyEventHandler(OnGlobleKeyDown));
            EventManager.RegisterClassHandler(typeof(Window), UIElement.KeyUpEvent,
                new KeyEventHandler(OnGlobleKeyUp));
            PluginManager.Instance.Start();
            MouseLeftButtonDown += MainWindow_MouseLeftButtonDown;

            //闭环撤单
            UdpCanclManager.Instance.Init();

        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Choosing Yes shuts the application down before the base close logic runs, and
            // choosing No cancels the close so the window stays open.
            if (MessageBoxEx.Show("是否退出[开源KMAX极速交易系统]?", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                Application.Current.Shutdown();
                base.OnClosing(e);
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Overrides the shell's Escape hook with no action, so pressing Escape does nothing in the
        /// main window.
        /// </summary>
        protected override void OnKeyEscape()
        {
        }

        /// <summary>
        /// Matches only the physical left or right key of a single modifier, so a combined flag
        /// such as Control|Shift matches no branch and returns false.
        /// </summary>
        private static bool IsModifierKey(KeyEventArgs e, ModifierKeys modifierKeys)
        {
            var result = false;
            if (modifierKeys == ModifierKeys.Alt)
            {
                result = e.Key == Key.LeftAlt || e.Key == Key.RightAlt;
            }
            else if (modifierKeys == ModifierKeys.Control)
            {
                result = e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl;
            }
            else if (modifierKeys == ModifierKeys.Shift)
            {
                result = e.Key == Key.LeftShift || e.Key == Key.RightShift;
            }
            else if (modifierKeys == ModifierKeys.Windows)
            {
                result = e.Key == Key.LWin || e.Key == Key.RWin;
            }

            return result;
        }

        private void MainWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Passes this window's current state (normal, minimized, maximized) on to the view
            // manager each time the left mouse button is pressed on the window.
            ViewManager.Instance.ChangeWindowState(WindowState);
        }

        private void OnGlobleKeyUp(object sender, KeyEventArgs e)
        {
            // Releasing either Ctrl key is what dismisses the level-2 view switcher opened by Ctrl
            // plus a switcher key or Tab.
            if (IsModifierKey(e, ModifierKeys.Control))
            {
                Level2ViewsSwitcher.TryClose();
            }
            // Teardown runs only when the modifier state reads exactly Control or exactly Alt, so
            // letting go of one half of Ctrl+Alt closes every overlay and focuses the window that
            // was active before.
            if (e.KeyboardDevice.Modifiers == ModifierKeys.Control ||
                e.KeyboardDevice.Modifiers == ModifierKeys.Alt)
            {
                if (!dragViews.IsEmpty())
                {
                    foreach (var i in dragViews)
                    {
                        i.Value.Close();
                    }

                    dragViews.Clear();
                    if (activedWindow != null)
                    {
                        activedWindow.Activate();
                        activedWindow = null;
                    }
                }
            }
        }

        private void OnGlobleKeyDown(object sender, KeyEventArgs e)
        {
            var key = e.Key;
            // Ctrl together with a switcher key or Tab opens the switcher, TryActive then gets
            // every key press, and Ctrl+Tab also moves the selection on to the next view.
            if (Level2ViewsSwitcher.KeyList.Contains(key)
                || key == Key.Tab)
            {
                if (e.KeyboardDevice.Modifiers == ModifierKeys.Control)
                {
                    Level2ViewsSwitcher.TryShow();
                }
            }

            Level2ViewsSwitcher.TryActive(e);
            if (e.Key == Key.Tab
                 && e.KeyboardDevice.Modifiers == ModifierKeys.Control)
            {
                Level2ViewsSwitcher.ActiveNext();
            }

            // Screen overlays appear only for Ctrl+Alt exactly, only while at least one view
            // exists, and only when there is more than one screen.
            if (e.KeyboardDevice.Modifiers == (ModifierKeys.Control | ModifierKeys.Alt) &&
                ViewManager.Instance.ViewCount > 0)
            {
                if (ScreenExtend.GetScreens().Length <= 1)
                {
                    return;
                }

                activedWindow = WindowsManager.Instance.WindowList.FirstOrDefault(i => i.IsActive);
                // Screens are ordered by top edge from bottom to top, then left to right, and each
                // overlay's number is its 1-based position in that order; for example, two screens
                // at (0,0) and (1920,0) share Y and are numbered 1 and 2 by X.
                var screenRects = ScreenExtend.GetScreens()
                    .Select(i => i.Bounds)
                    .OrderByDescending(i => i.Y)
                    .ThenBy(i => i.X)
                    .Select(i => new Rect(i.X, i.Y, i.Width, i.Height)).ToList();
                foreach (var i in screenRects)
                {
                    var rect = i;
                    // Holding Ctrl+Alt repeats KeyDown, and this check stops a second overlay from
                    // opening for a screen that already has one.
                    if (!dragViews.ContainsKey(rect))
                    {
                        var drag = new DragView(screenRects.IndexOf(rect) + 1, rect, screenRects)
                        {
                            Left = rect.Left,
                            Top = rect.Top,
                            Width = rect.Width,
                            Height = rect.Height
                        };
                        drag.Show();
                        dragViews.Add(rect, drag);
                    }
                }
            }
        }

        private void MainWindow_DragEnter(object sender, DragEventArgs e)
        {
            var files = (System.String[])e.Data.GetData(System.Windows.DataFormats.FileDrop);
            // Drag feedback rests on the last file checked: an .xlsx is accepted only when the
            // navigation menu has a basket-trade entry, a .tdx is always accepted, and any other
            // file sets None; for example, dragging [a.tdx, b.txt] ends with None.
            if (files.IsEmpty() || files == null)
            {
                return;
            }

            foreach (var i in files)
            {
                if (i.EndsWith(".xlsx"))
                {
                    if (MenuManager.Instance.NavMenu.Contains(m => m.MenuType == MenuType.BasketTrade))
                    {
                        e.Effects = DragDropEffects.All;
                        continue;
                    }
                }

                if (i.EndsWith(".tdx"))
                {
                    e.Effects = DragDropEffects.All;
                }
                else
                {
                    e.Effects = DragDropEffects.None;
                }
            }
        }

        private void MainWindow_Drop(object sender, DragEventArgs e)
        {
            var files = (System.String[])e.Data.GetData(System.Windows.DataFormats.FileDrop);
            if (files.IsEmpty() || files == null)
            {
                return;
            }

            foreach (var i in files)
            {
                if (i.EndsWith(".xlsx"))
                {
                    // An .xlsx drop first switches the main content to basket trade and then gets
                    // that page's view model through the content's DataContext, so the import
                    // depends on SetContent having put a UcBasketTrade into the content.
                    MenuManager.Instance.SetContent(MenuItemType.BasketTrade, null, true);
                    ((UcBasketTradeVM)((UcBasketTrade)MenuManager.Instance.Content.Content).DataContext).BasketTemplateVM.DoImportCommand(i);
                }
                else if (i.EndsWith(".tdx"))
                {
                    // A .tdx drop is passed to the user-config import, which works on user data
                    // rather than basket templates.
                    UserConfigVM.DoImportUserDataCommand(i);
                }
            }
        }

        private void MainWindow_Closed(object sender, EventArgs e)
        {
            // Relies on the layout row that Loaded creates, then overwrites its Layout with the
            // view manager's current arrangement.
            var data = SqliteHelper.Instance(DBFileType.Durable).Query<ViewLayout>();
            var layout = ViewManager.Instance.GetLayout();
            data.Layout = layout;
            SqliteHelper.Instance(DBFileType.Durable).Update(data, false);
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            UcAutoCancelViewModel.Instance.TryRun();
            // Creating the table and, when it is empty, a blank layout row makes sure that a
            // single row exists for Closed to query and update.
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<ViewLayout>();
            var data = SqliteHelper.Instance(DBFileType.Durable).Query<ViewLayout>();
            if (data == null)
            {
                data = new ViewLayout();
                SqliteHelper.Instance(DBFileType.Durable).Add(data, false);
            }

            // A saved layout is restored only for the Trade user type. Other users start with
            // the default view layout.
            if (LoginInfo.UserType == UserType.Trade)
            {
                ViewManager.Instance.SetLayout(data.Layout);
            }

            UserConfigVM.Instance.Init();

            // Export setup and the one-second delay run on a thread-pool thread, while every
            // dialog is posted back to the UI thread through the dispatcher helper.
            Task.Run(() =>
            {
                try
                {
                    ExportManager.Instance.Init();
                    System.Threading.Thread.Sleep(1000);
                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                    {
                        // A declined user agreement shuts the application down.
                        if (!UserAgreementView.Show())
                        {
                            Application.Current.Shutdown();
                        }

                        // When the login password equals this fixed value, a password change
                        // dialog opens modally before the other prompts appear.
                        if (LoginInfo.PassWord == "123456")
                        {
                            new ModifyPassword(false).ShowDialog();
                        }
                        // Each prompt below needs the Home menu and is shown at most once per
                        // calendar day: the callback given to the box stamps the current time into
                        // the user config, and the date check skips the prompt while that date is
                        // today.
                        if (MenuManager.Instance.Contains(MenuItemType.Home))
                        {
                            //开启配股提示
                            if (DataCoach.Instance.GetData<TRXPosition>().Where(i => i.As<TRXPositionEx>().StockPositionType == TRXStockPositionType.RightsOfferingPositionType).Sum(i => i.AvailableQty) > 0)
                            {
                                if (DataCoach.Instance.GetUserConfig().TipRightsOfferingPositionTypeTime.Date != DateTime.Now.Date)
                                {
                                    if (MessageBoxEx.Show("您有未处理的[配股]信息,是否要跳转[增发配股]页面?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () =>
                                    {
                                        DataCoach.Instance.GetUserConfig().TipRightsOfferingPositionTypeTime = DateTime.Now;
                                    }) == MessageBoxResult.Yes)
                                    {
                                        MenuManager.Instance.SetContent(MenuItemType.AdditionalRightsIssue, null, true);
                                    }
                                }
                            }

                            //开启配债提示
                            if (DataCoach.Instance.GetData<TRXPosition>().Where(i => i.As<TRXPositionEx>().StockPositionType == TRXStockPositionType.BondPositionType).Sum(i => i.AvailableQty) > 0)
                            {
                                if (DataCoach.Instance.GetUserConfig().TipBondPositionTypeTime.Date != DateTime.Now.Date)
                                {
                                    if (MessageBoxEx.Show("您有未处理的[配债]信息,是否要跳转[增发配股]页面?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () =>
                                    {
                                        DataCoach.Instance.GetUserConfig().TipBondPositionTypeTime = DateTime.Now;
                                    }) == MessageBoxResult.Yes)
                                    {
                                        MenuManager.Instance.SetContent(MenuItemType.AdditionalRightsIssue, null, true);
                                    }
                                }
                            }

                            var items = DataCoach.Instance.GetData<ApplyingNewStockIPOResultList>();
                            // The null-conditional comparison with true treats a missing result
                            // list the same as a list where no entry has messages.
                            if (items?.Any(i => i.Messages.Any()) == true)
                            {
                                if (DataCoach.Instance.GetUserConfig().TipWinLottery.Date != DateTime.Now.Date)
                                {
                                    if (MessageBoxEx.Show("[red|恭喜您获得新股中签,是否跳转新购申购页面?]", MessageBoxButton.YesNo, MessageBoxImage.Asterisk, MessageBoxResult.None, MessageBoxOptions.None, () =>
                                    {
                                        DataCoach.Instance.GetUserConfig().TipWinLottery = DateTime.Now;
                                    }) == MessageBoxResult.Yes)
                                    {
                                        MenuManager.Instance.SetContent(MenuItemType.IPOTrade, null, true);
                                    }
                                }
                            }
                        }
                    });

                    // The clock check runs on the background thread after the prompt block has
                    // been posted, so its warning is queued to appear after those prompts.
                    if (DateTimeNet.IsErrorTime)
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(() =>
                        {
                            MessageBoxEx.Show("本地时间与网络时间不一致,请修改本地时间");
                        });
                    }
                }
                catch (Exception ex)
                {
                    // Only exceptions thrown on the background thread are logged here; the posted
                    // UI callbacks run later on the dispatcher, outside this try block.
                    ShellLogger.Error(ex);
                }
            });
        }

        private void MenuItem_Click_Copy(object sender, RoutedEventArgs e)
        {
            log.Copy();
        }

        private void MenuItem_Click_Cut(object sender, RoutedEventArgs e)
        {
            // Cut copies the selection to the clipboard and then empties the whole log document,
            // not just the selected text.
            log.Cut();
            log.Document.Blocks.Clear();
        }

        private void MenuItem_Click_SelectAll(object sender, RoutedEventArgs e)
        {
            log.SelectAll();
        }

        private void CommandTB_KeyDown(object sender, KeyEventArgs e)
        {
            var tb = sender.As<TextBox>();
            if (e.Key == Key.Up)
            {
                vm.PreviousCommand();
                // Moves the caret to the end of the replaced command text so that typing continues
                // after it.
                tb.Select(tb.Text.Length, 0);
            }
            else if (e.Key == Key.Down)
            {
                vm.NextCommand();
                tb.Select(tb.Text.Length, 0);
            }
        }
    }

    /// <summary>
    /// Backs the log and console panes, holding the console command text, the environment label and
    /// the commands that toggle the panes, clear the log and run a command.
    /// </summary>
    public class MainWindowViewModel : BaseViewModel
    {
        private string commandText;
        private string env;

        public MainWindowViewModel(TextBox commandTB)
        {
            // The environment label starts from the first SysConfig entry, or null if there is
            // none, and OnSysConfig keeps it current.
            Env = DataCoach.Instance.GetDataList<SysConfig>()?.FirstOrDefault()?.Env;
            this.HideLogCommand = new RelayCommand(this.DoHideLogCommand);
            this.HideConsoleCommand = new RelayCommand(this.DoHideConsoleCommand);
            // Clear can run only while the shared log document holds at least one block.
            this.ClearCommand = new RelayCommand(this.DoClearCommand, () => DataCoach.Instance.LogFlowDocument.Blocks.Count > 0);
            this.TryCommand = new RelayCommand(this.DoTryCommand);
            DataCoach.Instance.SubSingleEvent<SysConfig>(OnSysConfig);
            CommandTB = commandTB;
        }

        public RelayCommand ClearCommand { get; set; }
        public TextBox CommandTB { get; }

        public string CommandText
        {
            get => commandText;
            set => this.Set(() => this.CommandText, ref commandText, value);
        }

        public string Env
        {
            get => env;
            set => Set(() => Env, ref env, value);
        }

        public RelayCommand HideConsoleCommand { get; }
        public RelayCommand HideLogCommand { get; }

        public RelayCommand TryCommand { get; set; }

        public override void OnOwnerCompleted()
        {
            base.OnOwnerCompleted();

            // Console and log hot keys are subscribed only after the owner is set.
            HotKeyManager.Instance.KeyDownEvent += this.Instance_OnHotKeyEvent;
        }

        /// <summary>
        /// Steps back through the command type list from the current command, wrapping from the
        /// first entry to the last; for example, with three types and the text on index 0, index
        /// becomes -1 and wraps to 2.
        /// </summary>
        internal void PreviousCommand()
        {
            var command = GetCommand();
            var index = ConsoleCommand.ConsoleCommandTypes.IndexOf(command);
            index--;
            if (index < 0)
            {
                index = ConsoleCommand.ConsoleCommandTypes.Count - 1;
            }

            CommandText = ConsoleCommand.ConsoleCommandTypes[index].ToString();
        }

        /// <summary>
        /// Steps forward with wraparound, so index 2 of three becomes 3 and resets to 0; an index
        /// of -1 from an unmatched type also lands on 0.
        /// </summary>
        internal void NextCommand()
        {
            var command = GetCommand();
            var index = ConsoleCommand.ConsoleCommandTypes.IndexOf(command);
            index++;
            if (index > ConsoleCommand.ConsoleCommandTypes.Count - 1)
            {
                index = 0;
            }

            CommandText = ConsoleCommand.ConsoleCommandTypes[index].ToString();
        }

        private void DoClearCommand()
        {
            DataCoach.Instance.LogFlowDocument.Blocks.Clear();
        }

        private void DoHideConsoleCommand()
        {
            // Flips the shared console visibility, and focus moves to the command box only when
            // the console has just been shown.
            MenuManager.Instance.ConsoleVisibility = MenuManager.Instance.ConsoleVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
            if (MenuManager.Instance.ConsoleVisibility == Visibility.Visible)
            {
                CommandTB.Focus();
            }
        }

        private void DoHideLogCommand()
        {
            MenuManager.Instance.LogVisibility = MenuManager.Instance.LogVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        private void DoTryCommand()
        {
            // A command runs only while the console is visible, so the command does nothing when
            // triggered with the console hidden.
            if (MenuManager.Instance.ConsoleVisibility != Visibility.Visible)
            {
                return;
            }

            // The command is parsed and run inside the loading view's work function, and the
            // success flag and output string come back as a tuple for the completion callback.
            LoadingView.Show((changtile) =>
            {
                var command = new ConsoleCommand(commandText);
                var succeeded = command.TryCommand(out string result);
                return new Tuple<bool, string>(succeeded, result);
            }, (res) =>
            {
                if (res.Item1)
                {
                    // A successful command with output asks for a JSON file name; a successful
                    // command with empty output just clears the command text.
                    if (!res.Item2.IsEmpty())
                    {
                        using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
                        {
                            dialog.DefaultExt = "*.json";
                            dialog.AddExtension = true;
                            dialog.Filter = "json files|*.json";
                            dialog.OverwritePrompt = true;
                            dialog.CheckPathExists = true;
                            dialog.FileName = "控制台输出";
                            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                // The file is written inside a second loading view, and the
                                // success line and the clearing of the command text are posted to
                                // the UI thread afterwards, so they happen only when the user
                                // saves the output.
                                LoadingView.Show((changtitle) =>
                                {
                                    File.WriteAllText(dialog.FileName, res.Item2);
                                    DispatcherHelper.CheckBeginInvokeOnUI(() =>
                                    {
                                        DataCoach.Instance.WriteConsole($"命令 [{CommandText}] 执行成功", false);
                                        this.CommandText = string.Empty;
                                    });
                                }, "正在[导出]", null, 1, 5000);
                            }
                        }
                    }
                    else
                    {
                        this.CommandText = string.Empty;
                    }
                }
                else
                {
                    // On failure the returned string is written to the console as the error text,
                    // and the command text is kept so it can be edited.
                    DataCoach.Instance.WriteConsole(res.Item2, false);
                }
            }, "命令执行");
        }

        private void Instance_OnHotKeyEvent(object sender, HotKeySetting hotKeySetting)
        {
            // Hot keys for the console and the log toggle their panes in the same way as the pane
            // buttons; any other hot key is ignored here.
            if (hotKeySetting == HotKeySetting.Console)
            {
                DoHideConsoleCommand();
            }
            else if (hotKeySetting == HotKeySetting.Log)
            {
                DoHideLogCommand();
            }
        }

        private void OnSysConfig(SysConfig sysConfig, DataOp? dataOp)
        {
            this.Env = sysConfig.Env;
        }

        private ConsoleCommandType GetCommand()
        {
            // An empty command text counts as the first command type, so the Up and Down steps
            // start from the top of the list.
            if (this.CommandText.IsEmpty())
            {
                return ConsoleCommand.ConsoleCommandTypes.FirstOrDefault();
            }

            // Picks the first type whose name is a prefix of the text, so arguments after the name
            // are ignored; when none matches, FirstOrDefault returns the type's default value.
            return ConsoleCommand.ConsoleCommandTypes.FirstOrDefault(i => this.CommandText.StartsWith(i.ToString()));
        }
    }
}

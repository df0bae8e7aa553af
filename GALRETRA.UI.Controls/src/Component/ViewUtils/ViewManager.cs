/*
 * Tracks the Views it opens in one process-wide instance and saves or restores their arrangement
 * as JSON. Show and Create register new windows, and a closing View unregisters itself through
 * Remove, which keeps the open list and the single-instance map current. GetLayout serializes the
 * open views in a fixed order. SetLayout closes everything and then recreates each saved
 * ViewObject on the UI thread. Broadcast helpers pass window state and topmost changes to every
 * tracked view, and the trade view lookups find a TradeView by symbol or by screen position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using GALRETRA.UI.CSS;
using GALRETRA.UI.CSS.Utilitys.Dock;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.Component.ViewUtils
{
    public class ViewManager
    {
        private static ViewManager instance;

        /// <summary>
        /// Maps a view type flagged IsSingle to its one open instance. Remove drops the entry when
        /// that window closes.
        /// </summary>
        private readonly Dictionary<Type, IView> SingleViewTypes = new Dictionary<Type, IView>();

        private readonly List<IView> views = new List<IView>();
        /// <summary>
        /// Last layout string passed to SetLayout, used as the baseline for IsLayoutChanged.
        /// </summary>
        private string oldLayout;

        private ViewManager()
        {
            this.EnableLayout = true;
        }

        public static ViewManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ViewManager();
                }
                return instance;
            }
        }

        public bool EnableLayout { get; private set; }

        public int ViewCount
        {
            get
            {
                return views.Count;
            }
        }

        public void ChangeWindowState(WindowState windowState)
        {
            foreach (var item in views)
            {
                item.ChangeWindowState(windowState);
            }
        }

        /// <summary>
        /// Walks backwards because each Close runs View_Closed, which removes that view from this
        /// list while the loop runs.
        /// </summary>
        public void Clear()
        {
            for (int i = views.Count - 1; i >= 0; i--)
            {
                views[i].Close();
            }
        }

        public View Create<T>(ViewAttribute viewAttribute) where T : View, new()
        {
            View result = View.Create<T>();
            result.ViewAttribute = viewAttribute;
            views.Add(result);
            return result;
        }

        /// <summary>
        /// Sorting by type name and then by rect produces the same text for the same arrangement,
        /// which lets IsLayoutChanged compare plain strings.
        /// </summary>
        public string GetLayout()
        {
            return views
                .OrderBy(i => i.ViewType.Name)
                .ThenBy(i => new RectComparable(i.ViewRect))
                .ToList()
                .ToJson(Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Confirmation is asked only when views are already open, because importing replaces them.
        /// </summary>
        public void ImportLayou()
        {
            if (views.IsEmpty() || MessageBoxEx.Show("是否确认导入布局,导入布局将覆盖您的当前布局?", MessageBoxButton.YesNo, MessageBoxImage.Asterisk) == MessageBoxResult.Yes)
            {
                var dlg = new Microsoft.Win32.OpenFileDialog()
                {
                    DefaultExt = "*.layout",
                    AddExtension = true,
                    Filter = "Layout 文件|*.layout",
                    CheckPathExists = true,
                };
                if (dlg.ShowDialog() == true)
                {
                    ImportLayou(dlg.FileName);
                }
            }
        }

        public void ImportLayou(string filePath)
        {
            string layout = System.IO.File.ReadAllText(filePath);
            SetLayout(layout);
        }

        public void Init()
        {
        }

        /// <summary>
        /// Plain string comparison, so before any SetLayout the null baseline counts as changed for
        /// any non-null layout.
        /// </summary>
        public bool IsLayoutChanged(string layout)
        {
            return layout != oldLayout;
        }

        /// <summary>
        /// Turning layout on docks every open view at once before the flag is set. Turning it off
        /// only clears the flag.
        /// </summary>
        public void LayoutState(bool enableLayout)
        {
            if (!views.IsEmpty() && enableLayout)
            {
                foreach (var item in views)
                {
                    DockingManager.AutoDock(item.As<View>());
                }
            }

            EnableLayout = enableLayout;
        }

        public void Remove(View view)
        {
            if (views.Contains(view))
            {
                views.Remove(view);
            }

            var viewType = view.GetType();
            if (SingleViewTypes.ContainsKey(viewType))
            {
                SingleViewTypes.Remove(viewType);
            }
        }

        /// <summary>
        /// The layout is built on every call but written only when isSaveFile is true. After a
        /// save, Explorer opens with the file selected, and cancelling the dialog writes nothing.
        /// </summary>
        public void SaveLayout(bool isSaveFile = false)
        {
            string layout = GetLayout();
            if (isSaveFile)
            {
                var dlg = new Microsoft.Win32.SaveFileDialog()
                {
                    DefaultExt = "*.layout",
                    AddExtension = true,
                    Filter = "Layout 文件|*.layout",
                    CheckPathExists = true,
                    FileName = "导出布局"
                };
                if (dlg.ShowDialog() == true)
                {
                    System.IO.File.WriteAllText(dlg.FileName, layout);
                    System.Diagnostics.Process.Start("Explorer.exe", "/select," + dlg.FileName);
                }
            }
        }

        /// <summary>
        /// A null layout is ignored. Otherwise open views are closed, and each saved entry is
        /// queued from a worker task onto the UI thread. As a result, views appear after this
        /// method returns, and their order depends on when each task reaches the dispatcher.
        /// Entries whose CreateView returns null are skipped, and each view is shown before its
        /// rect is applied.
        /// </summary>
        public void SetLayout(string layout)
        {
            if (layout != null)
            {
                this.Clear();
                oldLayout = layout;
                var list = JsonHelper.ToObject<List<ViewObject>>(layout);
                foreach (var viewObject in list)
                {
                    System.Threading.Tasks.Task.Run(new System.Action(() =>
                    {
                        DispatcherHelper.CheckBeginInvokeOnUI(new System.Action(() =>
                        {
                            var viewRect = viewObject.CreateView();
                            if (viewRect != null)
                            {
                                viewRect.View.Show();
                                viewRect.View.ViewRect = viewRect.Rect;
                                views.Add(viewRect.View);
                                if (viewRect.View.ViewAttribute.IsSingle)
                                {
                                    SingleViewTypes.Add(viewObject.ViewType, viewRect.View);
                                }
                            }
                        }));
                    }));
                }
            }
        }

        /// <summary>
        /// Goes through GetTradeView, so a match is also activated and flashed.
        /// </summary>
        public bool TradeViewContains(string mdSymbol)
        {
            return GetTradeView(mdSymbol) is not null;
        }

        /// <summary>
        /// A call with only a symbol binds here rather than to the overload with the optional flag.
        /// Both overloads activate and flash a match.
        /// </summary>
        public TradeView GetTradeView(string mdSymbol)
        {
            var tradeView = views.Where(i => i is TradeView).Select(i => i.As<TradeView>()).ToList().FirstOrDefault(i => i.DataContext.As<TradeViewModel>().IsEqual(mdSymbol));
            if (tradeView is not null)
            {
                tradeView.Activate();
                tradeView.Flash();
            }
            return tradeView;
        }

        public TradeView GetTradeView(string mdSymbol, bool isFlash = true)
        {
            var tradeView = views.Where(i => i is TradeView).Select(i => i.As<TradeView>()).ToList().FirstOrDefault(i => i.DataContext.As<TradeViewModel>().IsEqual(mdSymbol));
            if (tradeView is not null && isFlash)
            {
                tradeView.Activate();
                tradeView.Flash();
            }
            return tradeView;
        }

        /// <summary>
        /// Matches a TradeView whose top-left corner is within 5 px on both axes. For example, a
        /// view at (100, 200) matches (104, 197) but not (105, 200), since a difference of exactly
        /// 5 fails.
        /// </summary>
        public bool ContainsTradeView(double left, double top)
        {
            return views.Any(i =>
            {
                var view = i as TradeView;
                return view != null && IsNear(view.Left, left) && IsNear(view.Top, top);
            });
        }

        /// <summary>
        /// When no attribute is passed, the one declared on T is used. A single-instance type that
        /// is already open is shown, activated and flashed instead of opening a second window.
        /// Otherwise a new view is registered and shown, and for single types it is also recorded
        /// in SingleViewTypes.
        /// </summary>
        public T Show<T>(ViewAttribute viewAttribute = null) where T : View, new()
        {
            ViewAttribute attribute;
            if (viewAttribute == null)
            {
                attribute = typeof(T).GetAttribute<ViewAttribute>(true);
                if (attribute != null)
                {
                    viewAttribute = attribute;
                }
            }

            if (viewAttribute.IsSingle && SingleViewTypes.ContainsKey(typeof(T)))
            {
                var view = SingleViewTypes[typeof(T)] as View;
                if (view != null)
                {
                    view.Show();
                    view.Activate();
                    view.Flash();
                }
                else
                {
                    return default(T);
                }
                return view.As<T>();
            }

            var result = this.Create<T>(viewAttribute);
            result.Show();
            if (viewAttribute.IsSingle)
            {
                SingleViewTypes.Add(typeof(T), result);
            }
            return result.As<T>();
        }

        public void TopMost(bool isTopMost)
        {
            foreach (var item in views)
            {
                item.TopMost(isTopMost);
            }
        }

        private bool IsNear(double value1, double value2)
        {
            return Math.Abs(value1 - value2) < 5;
        }
    }
}

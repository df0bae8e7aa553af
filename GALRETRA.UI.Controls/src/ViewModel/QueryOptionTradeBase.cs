/*
 * Base for option list views. The constructor wires the query and refresh commands, subscribes to
 * single-item DataCoach events for T, and calls the virtual Query. Each incoming or cached item
 * goes through AddReport, which runs IsNewItem and inserts accepted items at index 0 via the UI
 * dispatcher, so the newest rows come first. Refresh clears the list and reloads it from the
 * DataCoach cache. Both buttons set QueryEnable to false and turn it back on about 1.5 seconds
 * later on a background task.
 */
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Utility;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GALRETRA.UI.Structs;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 期权交易-带查询按钮基础类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class QueryOptionTradeBase<T> : OptionTradeBase
    {
        #region Private 字段

        /// <summary>
        /// 数据源
        /// </summary>
        private DispatcherObservableCollection<T> dataSrouce;

        /// <summary>
        /// 查询按钮禁用
        /// </summary>
        private bool queryEnable = true;

        #endregion Private 字段

        #region Public 构造函数

        /// <summary>
        /// 初始化
        /// </summary>
        public QueryOptionTradeBase()
        {
            // Both commands ignore their parameter and go through the private handlers that manage
            // QueryEnable.
            QueryCommand = new DelegateCommand<object>(OnQuery);

            RefreshCommand = new DelegateCommand<object>(OnRefresh);

            // From here on, each item of type T that DataCoach publishes reaches
            // OptionCoveredSecurity.
            DataCoach.Instance.SubSingleEvent<T>(OptionCoveredSecurity);

            // A virtual call from the constructor: a subclass override runs before that subclass's
            // constructor body, although its field initializers have already run.
            Query();
        }

        #endregion Public 构造函数

        #region Public 属性

        /// <summary>
        /// 绑定委托场外期权数据
        /// </summary>
        public DispatcherObservableCollection<T> DataSource
        {
            get
            {
                // Created on first access, so Clear and AddReport never see a null collection.
                if (dataSrouce == null)
                {
                    dataSrouce = new DispatcherObservableCollection<T>();
                }
                return dataSrouce;
            }
            set
            {
                Set(() => DataSource, ref dataSrouce, value);
            }
        }

        /// <summary>
        /// 查询命令
        /// </summary>
        public System.Windows.Input.ICommand QueryCommand { get; private set; }

        /// <summary>
        /// 查询按钮禁用
        /// </summary>
        public bool QueryEnable
        {
            get { return queryEnable; }
            set
            {
                Set(() => QueryEnable, ref queryEnable, value);
            }
        }

        /// <summary>
        /// 刷新命令
        /// </summary>
        public System.Windows.Input.ICommand RefreshCommand { get; private set; }

        #endregion Public 属性

        #region Public 方法

        /// <summary>
        /// 场外期权保证金查询
        /// </summary>
        /// <param name="oclist"></param>
        public void OnOptionCoveredSecurities(List<T> oclist)
        {
            // Replaces the whole collection with the given list, so these items bypass IsNewItem.
            DataSource = new DispatcherObservableCollection<T>(oclist);
        }

        /// <summary>
        /// 场外期权返回数据响应
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="dataOp"></param>
        public void OptionCoveredSecurity(T obj, DataOp? dataOp)
        {
            // Locking on this serializes incoming items with Refresh.
            lock (this)
            {
                AddReport(obj);
            }
        }

        /// <summary>
        /// 刷新方法
        /// </summary>
        public void Refresh()
        {
            lock (this)
            {
                // Clear is virtual, so subclasses reset their duplicate-tracking state here, as
                // OptionAssetViewModel does with its account map.
                Clear();
                List<T> cached = DataCoach.Instance.GetDataList<T>();
                // With nothing cached, the list stays cleared.
                if (cached.IsNullOrEmpty())
                    return;

                // Cached items still pass through IsNewItem. Because each one is inserted at index
                // 0, cached [A, B, C] shows as C, B, A if the inserts run in call order.
                cached.ForEach(x => AddReport(x));
            }
        }

        #endregion Public 方法

        #region Protected 方法

        /// <summary>
        /// 清空界面
        /// </summary>
        protected virtual void Clear()
        {
            // Only the rows are cleared; subclasses add their own state on top.
            DataSource.Clear();
        }

        /// <summary>
        /// 查重过滤
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        protected virtual bool IsNewItem(T item)
        {
            // By default every item is accepted; subclasses override to merge or skip duplicates.
            return true;
        }

        protected virtual void OnRefresh()
        {
        }

        /// <summary>
        /// Called from the constructor and from QueryCommand; empty by default.
        /// </summary>
        protected virtual void Query()
        {
        }

        #endregion Protected 方法

        #region Private 方法

        /// <summary>
        /// 添加场外期权保证金信息
        /// </summary>
        /// <param name="next"></param>
        private void AddReport(T next)
        {
            try
            {
                // The duplicate check and the insert both run inside the dispatched action, so
                // they happen together on the UI thread.
                Utility.DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    if (IsNewItem(next))
                    {
                        DataSource.Insert(0, next);
                    }
                });
            }
            catch (Exception ex)
            {
                // Only exceptions raised while scheduling the action are logged here.
                AppLog.ShellLogger.Error(ex);
            }
        }

        /// <summary>
        /// 延时过滤
        /// </summary>
        private void ButtonEnableDelay()
        {
            Task.Run(() =>
            {
                try
                {
                    // The finally block re-enables the button even if the wait is interrupted.
                    Thread.Sleep(1500);
                }
                finally
                {
                    // QueryEnable is bound to the UI, so it is set through the UI dispatcher.
                    DispatcherHelper.UIDispatcher.Invoke(new Action(() =>
                    {
                        QueryEnable = true;
                    }));
                }
            });
        }

        /// <summary>
        /// 查询操作
        /// </summary>
        /// <param name="o"></param>
        private void OnQuery(object o)
        {
            // The button is disabled before Query runs and re-enabled about 1.5 seconds later,
            // whether or not any response has arrived.
            QueryEnable = false;

            Query();

            ButtonEnableDelay();
        }

        /// <summary>
        /// 刷新操作
        /// </summary>
        /// <param name="o"></param>
        private void OnRefresh(object o)
        {
            // Refresh reloads from the local DataCoach cache and sends no request of its own.
            QueryEnable = false;

            Refresh();

            ButtonEnableDelay();
        }

        #endregion Private 方法
    }
}

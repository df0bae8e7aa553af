/*
 * Keeps the algorithm templates in an observable collection that mirrors the durable SQLite store
 * through SqliteHelper. The singleton is built on first access: it creates the table, loads every
 * row sorted by Sort, and subscribes to each template's PropertyChanged and to the collection's
 * CollectionChanged. Templates added to the list are inserted and removed ones are deleted. Any
 * property change on a tracked template writes its row back. After every collection change, each
 * template's Sort is reset to its list index and saved.
 */
using com.galretra.api;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using GALRETRA.UI.Utility;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace GALRETRA.UI.Controls.Component.Algo
{
    /// <summary>
    /// 算法模板管理器
    /// </summary>
    public class AlgoTemplateManager : NotifyPropertyChanged
    {
        private static AlgoTemplateManager instance;
        /// <summary>
        /// 算法模板管理器单例实例
        /// </summary>
        public static AlgoTemplateManager Instance
        {
            get
            {
                // The constructor's table creation and load run the first time Instance is read,
                // not at type load.
                if (instance == null)
                {
                    instance = new AlgoTemplateManager();
                }
                return AlgoTemplateManager.instance;
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        private AlgoTemplateManager()
        {
            //创建表
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<AlgoTemplate>();

            // The predicate accepts every row, and sorting by Sort ascending restores the saved
            // sequence as the list order.
            AlgoTemplateList = SqliteHelper.Instance(DBFileType.Durable).QueryList<AlgoTemplate>(i => true).OrderBy(i => i.Sort).ToDispatcherObservableCollection();

            if (!AlgoTemplateList.IsEmpty())
            {
                foreach (var item in AlgoTemplateList)
                {
                    item.PropertyChanged += Item_PropertyChanged;
                }
            }

            // Attached after the list already holds the loaded rows, so only later adds and
            // removes reach the database.
            AlgoTemplateList.CollectionChanged += AlgoTemplateList_CollectionChanged;
        }

        private DispatcherObservableCollection<AlgoTemplate> algoTemplateList;
        /// <summary>
        /// 算法模板集合
        /// </summary>
        public DispatcherObservableCollection<AlgoTemplate> AlgoTemplateList
        {
            get
            {
                return algoTemplateList;
            }

            set
            {
                Set(() => AlgoTemplateList, ref algoTemplateList, value);
            }
        }

        public void Init()
        {

        }

        private void AlgoTemplateList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    foreach (AlgoTemplate item in e.NewItems)
                    {
                        SqliteHelper.Instance(DBFileType.Durable).Add(item);
                        // Unsubscribing before subscribing keeps a template that is added again
                        // from getting two handlers, which would save it twice per change.
                        item.PropertyChanged -= Item_PropertyChanged;
                        item.PropertyChanged += Item_PropertyChanged;
                    }
                    break;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    foreach (AlgoTemplate item in e.OldItems)
                    {
                        SqliteHelper.Instance(DBFileType.Durable).Delete(item);
                        item.PropertyChanged -= Item_PropertyChanged;
                    }
                    break;
            }
            // Runs for every action, including Move, Replace and Reset, which have no case above,
            // so a Move only rewrites Sort. Example: removing the first of three templates gives
            // the remaining two Sort 0 and 1.
            foreach (var item in AlgoTemplateList)    //更新排序值
            {
                // Each rewrite runs on a thread-pool task, and IndexOf is evaluated when the task
                // runs, not when it was queued.
                Task.Run(() => { item.Sort = AlgoTemplateList.IndexOf(item); SqliteHelper.Instance(DBFileType.Durable).Update(item); });
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Saves the whole template row whichever property changed.
            SqliteHelper.Instance(DBFileType.Durable).Update((AlgoTemplate)sender);
        }
    }
}

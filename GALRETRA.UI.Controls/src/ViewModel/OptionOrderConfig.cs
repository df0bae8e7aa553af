/*
 * Stores option order settings as key/value rows in the durable local database and caches them in
 * a static dictionary keyed by the enum. The first Get loads the whole table into the cache; a key
 * not yet stored is created with a null Value, cached and saved. GetUpWarm and GetDownWarm read
 * numeric settings and fall back to 8 and 0.2 when a value is missing or cannot be parsed. Save
 * updates the cache and replaces the row on a background task.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;

using GALRETRA.UI.Structs.APIStructs;
using Chloe.Annotations;
using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Controls.ViewModel
{
    /// <summary>
    /// 期权账户委托配置
    /// </summary>
    [Table()]
    public class OptionOrderConfig : NotifyPropertyChanged
    {
        /// <summary>
        /// 存储 OptionOrderConfigEnum 值
        /// </summary>
        public static Dictionary<OptionOrderConfigEnum, OptionOrderConfig> dicts = new Dictionary<OptionOrderConfigEnum, OptionOrderConfig>();

        /// <summary>
        /// 根据 OptionOrderConfigEnum 进行本地T01DB配置表查询结果进行初始化
        /// </summary>
        static bool initTable = false;

        private OptionOrderConfigEnum key;

        [Column(IsPrimaryKey = true)]
        public OptionOrderConfigEnum Key
        {
            get { return key; }
            set { key = value; }
        }

        public string Value { get; set; }

        public static double GetUpWarm()
        {
            OptionOrderConfig config = OptionOrderConfig.Get(OptionOrderConfigEnum.UpWarm);
            // A newly created key has a null Value, so the default is returned until a number is
            // saved; a saved "10.5" returns 10.5.
            if (config != null && config.Value != null && double.TryParse(config.Value.ToString(), out double value))
            {
                return value;
            }
            return 8;
        }

        public static double GetDownWarm()
        {
            OptionOrderConfig config = OptionOrderConfig.Get(OptionOrderConfigEnum.DownWarm);
            if (config != null && config.Value != null && double.TryParse(config.Value.ToString(), out double value))
            {
                return value;
            }
            return 0.2;
        }

        public static void Init()
        {
            // Clearing first lets Init reload the cache from the database without duplicate-key
            // errors.
            dicts.Clear();

            // Creates the table if needed, so the query below works on a fresh database.
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<OptionOrderConfig>();
            var records = SqliteHelper.Instance(DBFileType.Durable).QueryList<OptionOrderConfig>().ToList();
            if (records != null)
            {
                foreach (var item in records)
                {
                    dicts.Add(item.key, item);
                }
            }
        }

        public static OptionOrderConfig Get(OptionOrderConfigEnum key)
        {
            if (!initTable)
            {
                Init();
                initTable = true;
            }
            if (dicts.ContainsKey(key))
            {
                return dicts[key];
            }
            // Unknown keys are materialised on first request so later calls return the same cached
            // object.
            OptionOrderConfig newConfig = new OptionOrderConfig();
            newConfig.Key = key;
            dicts.Add(key, newConfig);
            Save(newConfig);
            return newConfig;
        }

        public static void Save(OptionOrderConfig saveItem)
        {
            // The database write runs on the thread pool, so it may finish after Save returns.
            Task.Run(() =>
            {
                // The row is removed and added again, replacing the stored value for this key.
                SqliteHelper.Instance(DBFileType.Durable).Delete<OptionOrderConfig>(saveItem);
                if (dicts.ContainsKey(saveItem.key))
                {
                    // When the cache already holds an object for this key, only its Value is
                    // copied, so callers holding that object see the update.
                    dicts[saveItem.key].Value = saveItem.Value;
                }
                else
                {
                    dicts.Add(saveItem.key, saveItem);
                }
                SqliteHelper.Instance(DBFileType.Durable).Add<OptionOrderConfig>(saveItem, false);
            });
        }
    }
}

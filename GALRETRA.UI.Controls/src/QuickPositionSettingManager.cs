// file: QuickPositionSettingManager.cs

using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Framework.DataStructs;
using System;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// A lazily created single instance that holds one QuickPositionSetting record in the Durable
    /// SQLite store and raises an event when it is saved.
    /// </summary>
    public class QuickPositionSettingManager : NotifyPropertyChanged
    {
        #region public event members.                                                      public event members.

        /// <summary>
        /// Save raises this with the saved object before it writes to the database.
        /// </summary>
        public event Action<QuickPositionSetting> QuickPositionSettingChanged;

        #endregion //public event members.                                                   public event members.

        #region Singleton Pattern:QuickPositionSettingManager

        private static QuickPositionSettingManager instance;

        /// <summary>
        /// The constructor makes sure the table exists, then loads the stored setting. If nothing
        /// is stored, a default setting is created and added. If the stored record has no ID, it
        /// gets a new GUID, and one Begin callback deletes every row and inserts this record, so
        /// the table is left holding just this record.
        /// </summary>
        private QuickPositionSettingManager()
        {
            SqliteHelper.Instance(DBFileType.Durable).CreateTable<QuickPositionSetting>();
            QuickPositionSetting = SqliteHelper.Instance(DBFileType.Durable).Query<QuickPositionSetting>();

            if (QuickPositionSetting == null)
            {
                QuickPositionSetting = new QuickPositionSetting();
                SqliteHelper.Instance(DBFileType.Durable)
                    .Add(QuickPositionSetting);
            }
            else
            {
                if (QuickPositionSetting.ID == null)
                {
                    QuickPositionSetting.ID = Guid.NewGuid().ToString();
                    SqliteHelper
                        .Instance(DBFileType.Durable)
                        .Begin(db =>
                          {
                              db.Session.ExecuteNonQuery("DELETE FROM QuickPositionSetting");
                              return db.Insert(QuickPositionSetting);
                          });
                }
            }
        }

        /// <summary>
        /// The first access builds the instance, so the first caller also pays for the database
        /// work in the constructor.
        /// </summary>
        public static QuickPositionSettingManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new QuickPositionSettingManager();
                }

                return instance;
            }
        }

        #endregion //Singleton Pattern:QuickPositionSettingManager

        #region RaisePropertyChanged

        public QuickPositionSetting QuickPositionSetting
        {
            get { return quickPositionSetting; }
            set { this.Set(() => this.QuickPositionSetting, ref quickPositionSetting, value); }
        }

        #endregion // RaisePropertyChanged

        #region Private members.                                            Private members.

        #region FieldMember

        private QuickPositionSetting quickPositionSetting;

        #endregion //FieldMember

        #endregion //Private members.                                      Private members.

        /// <summary>
        /// 保存数据
        /// </summary>
        public void Save(QuickPositionSetting quickPositionSetting)
        {
            // The steps run in order: the property is updated first, which raises property change,
            // then subscribers are notified, and the database Update comes last.
            QuickPositionSetting = quickPositionSetting;
            QuickPositionSettingChanged?.Invoke(quickPositionSetting);
            SqliteHelper
                .Instance(DBFileType.Durable)
                .Update(QuickPositionSetting);
        }
    }
}

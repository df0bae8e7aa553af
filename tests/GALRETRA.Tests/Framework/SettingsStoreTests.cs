using Chloe;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs;
using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace GALRETRA.Tests.Framework
{
    /// <summary>
    /// The local settings store as App.OnStartup uses it. UserConfig derives from GALRETRA.UI.CSS.BaseViewModel,
    /// which holds PresentationFramework types that Mono lacks, so only SqlConfig is stored here.
    /// </summary>
    public class SettingsStoreTests
    {
        /// <summary>
        /// xunit runs shadow copies of the assemblies; Mono loads the native SQLite library only from beside
        /// the copy of System.Data.SQLite.
        /// </summary>
        static SettingsStoreTests()
        {
            var target = Path.Combine(Path.GetDirectoryName(typeof(SQLiteConnection).Assembly.Location), "SQLite.Interop.dll");
            var source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SQLite.Interop.dll");
            if (!File.Exists(target) && File.Exists(source))
            {
                File.Copy(source, target);
            }
        }

        [Fact]
        public void SqlConfigIsAddedUpdatedAndReadBack()
        {
            var store = SqliteHelper.Instance(DBFileType.Durable);
            store.DropDB();
            store.Initialize();
            store.CreateTable<SqlConfig>();

            Assert.Null(store.Query<SqlConfig>());
            var sqlConfig = new SqlConfig();
            store.Add(sqlConfig);
            sqlConfig.DBUnCompleted = 2;
            sqlConfig.UpdateTime = new DateTime(2026, 12, 13, 9, 30, 0);
            store.Update(sqlConfig);

            var stored = store.Query<SqlConfig>();
            Assert.Equal(sqlConfig.ID, stored.ID);
            Assert.Equal(2, stored.DBUnCompleted);
            Assert.Equal(sqlConfig.UpdateTime, stored.UpdateTime);
            Assert.Single(store.QueryList<SqlConfig>());
        }

        /// <summary>
        /// After login every command is logged; logging a query must not read away the rows it returns.
        /// </summary>
        [Fact]
        public void QueriesAfterLoginStillReturnTheirRows()
        {
            var store = SqliteHelper.Instance(DBFileType.Durable);
            store.Initialize();
            store.CreateTable<SqlConfig>();
            var sqlConfig = new SqlConfig { DBUnCompleted = 4 };
            store.Add(sqlConfig, false);

            LoginInfo.IsLoginCompleted = true;
            try
            {
                Assert.Equal(4, store.Query<SqlConfig>(i => i.ID == sqlConfig.ID).DBUnCompleted);
            }
            finally
            {
                LoginInfo.IsLoginCompleted = false;
            }
        }

        /// <summary>
        /// DataCoach stores new server rows through UpdateList, so a row without a stored match is inserted.
        /// </summary>
        [Fact]
        public void UpdateOfAnUnstoredRowInsertsIt()
        {
            var store = SqliteHelper.Instance(DBFileType.Day);
            store.DropDB();
            store.Initialize();
            store.CreateTable<SqlConfig>();
            var sqlConfig = new SqlConfig { DBUnCompleted = 1 };

            store.UpdateList(new[] { sqlConfig }, false);

            Assert.Equal(1, store.Query<SqlConfig>(i => i.ID == sqlConfig.ID).DBUnCompleted);
        }

        /// <summary>
        /// A settings file from an older version lacks newer columns: CreateTable adds them to the stored table.
        /// </summary>
        [Fact]
        public void ColumnsMissingFromAnOlderFileAreAdded()
        {
            var store = SqliteHelper.Instance(DBFileType.Temporary);
            store.DropDB();
            store.Initialize();
            store.Begin(db => db.Session.ExecuteNonQuery("CREATE TABLE SqlConfig (ID TEXT PRIMARY KEY)"));
            store.Begin(db => db.Session.ExecuteNonQuery("INSERT INTO SqlConfig (ID) VALUES (@ID)", new DbParam("@ID", "old")));

            store.CreateTable<SqlConfig>();
            store.Update(new SqlConfig { ID = "old", DBUnCompleted = 3 }, false);

            var stored = store.Query<SqlConfig>();
            Assert.Equal("old", stored.ID);
            Assert.Equal(3, stored.DBUnCompleted);
            Assert.Single(store.QueryList<SqlConfig>());
        }
    }
}

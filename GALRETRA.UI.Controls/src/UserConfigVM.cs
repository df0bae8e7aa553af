using System;
using System.IO;
using GALRETRA.UI.CSS;
using GALRETRA.UI.Framework;
using GALRETRA.UI.Structs.APIStructs;
using GALRETRA.UI.Utility;
using Newtonsoft.Json;

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 用户配置：保存配置的修改，导入用户数据文件
    /// </summary>
    public class UserConfigVM : BaseViewModel
    {
        private static UserConfigVM instance;

        private UserConfigVM()
        {
        }

        public static UserConfigVM Instance => instance ?? (instance = new UserConfigVM());

        /// <summary>
        /// From now on every change of the user configuration is saved to the durable database.
        /// </summary>
        public void Init()
        {
            UserConfig.OnUserConfigChanged -= OnUserConfigChanged;
            UserConfig.OnUserConfigChanged += OnUserConfigChanged;
        }

        /// <summary>
        /// The file holds a user configuration as JSON; its values replace the current ones, whose
        /// row ID is kept, and the result is saved.
        /// </summary>
        public static void DoImportUserDataCommand(string path)
        {
            try
            {
                var config = DataCoach.Instance.GetUserConfig();
                if (config == null)
                {
                    Toast.Show("导入失败:用户配置未加载");
                    return;
                }
                var id = config.ID;
                JsonConvert.PopulateObject(File.ReadAllText(path), config);
                config.ID = id;
                SqliteHelper.Instance(DBFileType.Durable).Update(config, false);
                Toast.Show($"[{Path.GetFileName(path)}]导入成功");
            }
            catch (Exception ex)
            {
                Toast.Show($"[{Path.GetFileName(path)}]导入失败:{ex.Message}");
                AppLog.ShellLogger.Error(ex);
            }
        }

        private void OnUserConfigChanged(string propertyName)
        {
            var config = DataCoach.Instance.GetUserConfig();
            if (config != null)
            {
                SqliteHelper.Instance(DBFileType.Durable).Update(config);
            }
        }
    }
}

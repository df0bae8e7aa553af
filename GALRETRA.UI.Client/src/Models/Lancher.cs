using GALRETRA.UI.Utility;

namespace GALRETRA.UI.Client.Models
{
    /// <summary>
    /// 启动参数: the first program argument, as JSON. App.OnStartup only starts from an argument
    /// that contains "Lancher", which Source puts into every JSON form of it.
    /// </summary>
    public class Lancher
    {
        public Lancher(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string Source { get; } = nameof(Lancher);

        public string UserName { get; }

        public string Password { get; }

        /// <summary>
        /// With both user name and password the login window logs in at once.
        /// </summary>
        public bool EnableLogin()
        {
            return !UserName.IsEmpty() && !Password.IsEmpty();
        }
    }
}

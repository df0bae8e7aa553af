namespace GALRETRA.UI.Cfg
{
    public class GlobalProgramInfo
    {
        public const string LauncherName = "Launcher";
        public const string ShellName = "GALRETRA";
        public const string ProductName = "GALRETRA";
        public const string VERSION = "1.2.5";
        public const string COMPANY = "Northwind Trading Co.";
        public const string COPYRIGHT = "Copyright © Northwind Trading Co. 2019-2024";

        /// <summary>
        /// A set here changes the value every reader in the process sees afterwards.
        /// </summary>
        public static string Company { get; set; } = COMPANY;
        public static string ProductVersion { get; set; } = VERSION;
        public static string Copyright { get; set; } = COPYRIGHT;
        /// <summary>
        /// No constant backs this default.
        /// </summary>
        public static string Telephone { get; set; } = "XXX-XXX-XXXX";
    }
}

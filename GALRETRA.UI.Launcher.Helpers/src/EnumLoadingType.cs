namespace GALRETRA.UI.Launcher.Helpers
{
    /// <summary>
    /// 枚举
    /// </summary>
    public enum EnumLoadingType
    {
        /// <summary>
        /// DoubleArc
        /// </summary>
        DoubleArc = 0,
        /// <summary>
        /// DoubleRound
        /// </summary>
        DoubleRound = 1,
        /// <summary>
        /// SingleRound
        /// </summary>
        SingleRound = 2,
        /// <summary>
        /// win10菊花
        /// </summary>
        Win10 = 3,
        /// <summary>
        /// andoird菊花
        /// </summary>
        Android = 4,
        /// <summary>
        /// 苹果菊花
        /// </summary>
        Apple = 5,
        /// <summary>
        /// 齿轮
        /// </summary>
        Cogs = 6,
        /// <summary>
        /// cefloading
        /// </summary>
        Normal = 7,
    }
}

namespace GALRETRA.UI.Controls.Models
{
    /// <summary>
    /// 刷新支持
    /// </summary>
    public interface IViewRefrush
    {
        /// <summary>
        /// 是否支持刷新
        /// </summary>
        bool EnabledRefrush { get; }

        /// <summary>
        /// 是否使用中
        /// DoRefrush可自行判断
        /// </summary>
        bool IsUse { get; }

        /// <summary>
        /// 执行刷新操作
        /// </summary>
        void Refrush();
    }
}

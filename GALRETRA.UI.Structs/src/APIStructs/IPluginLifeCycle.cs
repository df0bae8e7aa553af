namespace GALRETRA.UI.Structs.APIStructs
{
    /// <summary>
    /// 插件的生命周期接口
    /// </summary>
    public interface IPluginLifeCycle
    {
        /// <summary>
        /// 暂停
        /// </summary>
        void Pause();

        /// <summary>
        /// 运行
        /// </summary>
        void Run();

        /// <summary>
        ///停止运行
        /// </summary>
        void Stop();
    }
}

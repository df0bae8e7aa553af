namespace GALRETRA.UI.Structs.APIStructs
{
    /// <summary>
    /// 推送行情数据类，绑定在TreeView的Content上
    /// </summary>
    public abstract class TableItemData<T> : GALRETRA.UI.CSS.NotifyPropertyChanged
    {
        /// <summary>
        /// 需要推送的数据
        /// </summary>
        public T Content { get; set; }
        
        /// <summary>
        /// 表头
        /// </summary>
        public abstract string Header { get; }
    }
}

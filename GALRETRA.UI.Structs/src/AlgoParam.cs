namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 算法指令的路由
    /// </summary>
    public class AlrarixRouter
    {
    }

    /// <summary>
    /// 算法指令的参数
    /// </summary>
    public class AlgoParam
    {
    }
}

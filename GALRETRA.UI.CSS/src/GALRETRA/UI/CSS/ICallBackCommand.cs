/*
 * Contract for fetching one page of rows by filter text; the two delegates are the same call,
 * without and with a tag.
 */
using System.Collections;

namespace GALRETRA.UI.CSS
{
    /// <summary>
    /// 数据回调命令接口：按筛选文本取一页数据
    /// </summary>
    public interface ICallBackCommand
    {
        IList Execute(string filter, int pageNum, int pageSize, object tag = null);
    }

    public delegate IList CallBackFunc(string filter, int pageNum, int pageSize);

    public delegate IList CallBackFuncTag(string filter, int pageNum, int pageSize, object tag);
}

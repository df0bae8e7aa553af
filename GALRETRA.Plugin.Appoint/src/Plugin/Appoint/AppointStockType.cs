/*
 * Lists three stock kinds, single, scatter and self, numbered from zero.
 */
namespace GALRETRA.Plugin.Appoint
{
    /// <summary>
    /// 股票类型
    /// </summary>
    public enum AppointStockType
    {
        Single,
        Scatter,
        Self,
    }
}

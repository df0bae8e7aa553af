using System.ComponentModel;
namespace GALRETRA.UI.Structs
{
    //全市场的交易状态 
    public enum StockStatus
    {
        /// <summary>
        /// Zero means no special status, and its empty Description shows as a blank cell.
        /// </summary>
        [Description("")]
        None =0,
        /// <summary>
        /// 停牌
        /// </summary>
        [Description("停牌")]
        Stop = 1,
        /// <summary>
        /// 涨停
        /// </summary>
        [Description("涨停")]
        UpLimit = 2,
        /// <summary>
        /// 跌停
        /// </summary>
        [Description("跌停")]
        DownLimit = 3
    }
}

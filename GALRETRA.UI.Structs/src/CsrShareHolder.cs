using Chloe.Annotations;
using com.galretra.api;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 证券账户
    /// </summary>
    public class CsrShareHolder
    {
        /// <summary>
        /// 交易单元ID
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int AccountID { get; set; }

        /// <summary>
        /// 市场
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public TRXMarket Destination { get; set; }

        /// <summary>
        /// 股东账号类型
        /// </summary>
        public HoldeKind HoldeKind { get; set; }

        /// <summary>
        /// 主账户标识
        /// </summary>
        public MainFlag MainFlag { get; set; }

        /// <summary>
        /// 股东账号
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public string StockAccount { get; set; }
    }
}

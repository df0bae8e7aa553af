using Chloe.Annotations;
using GALRETRA.UI.CSS;
using Newtonsoft.Json;
using System;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 产品数据
    /// </summary>
    public class CsrProductData : NotifyPropertyChanged
    {
        /// <summary>
        /// 客户
        /// </summary>
        CsrCustomer csrCustomer;
        /// <summary>
        /// 产品
        /// </summary>
        CsrProduct csrProduct;

        /// <summary>
        /// 产品ID
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int ProductID { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public int CustomerID { get; set; }

        /// <summary>
        /// 资产敞口
        /// </summary>
        public double AssetExposure { get; set; }

        /// <summary>
        /// 额外负债
        /// </summary>
        public double ExtraDebt { get; set; }

        /// <summary>
        /// 期货净资产
        /// </summary>
        public double FutureNetAsset { get; set; }

        /// <summary>
        /// 期货总资产
        /// </summary>
        public double FutureTotalAsset { get; set; }

        /// <summary>
        /// 期初总资产
        /// </summary>
        public double InitialTotalAsset { get; set; }

        /// <summary>
        /// 净资产
        /// </summary>
        public double NetAsset { get; set; }

        /// <summary>
        /// 总资产
        /// </summary>
        public double TotalAsset { get; set; }

        /// <summary>
        /// 同步时间
        /// </summary>
        public DateTime SyncTime { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public CsrCustomer CsrCustomer { get { return csrCustomer; } set { Set(() => CsrCustomer, ref csrCustomer, value); if (value != null) { CustomerID = value.CustomerID; } } }

        /// <summary>
        /// 产品
        /// </summary>
        [JsonIgnore]
        [NotMapped]
        public CsrProduct CsrProduct { get { return csrProduct; } set { Set(() => CsrProduct, ref csrProduct, value); if (value != null) { ProductID = value.ProductID; } } }
    }
}

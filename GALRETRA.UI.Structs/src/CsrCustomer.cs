using Chloe.Annotations;

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 机构
    /// </summary>
    public class CsrCustomer
    {
        /// <summary>
        /// 机构ID
        /// </summary>
        [Column(IsPrimaryKey = true)]
        public int CustomerID { get; set; }

        /// <summary>
        /// 机构全称
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// 分组ID
        /// </summary>
        public int GroupID { get; set; }

        /// <summary>
        /// 机构简称
        /// </summary>
        public string ShortName { get; set; }
    }
}

namespace GALRETRA.UI.Structs
{
    /// <summary>
    /// 产品费率的界面状态：所属产品、客户和待提交的操作
    /// </summary>
    public class CsrProductChargeOther
    {
        /// <summary>
        /// 客户
        /// </summary>
        public CsrCustomer CsrCustomer { get; set; }

        /// <summary>
        /// 产品
        /// </summary>
        public CsrProduct CsrProduct { get; set; }

        /// <summary>
        /// 待提交的操作
        /// </summary>
        public JsonOper JsonOper { get; set; }
    }
}

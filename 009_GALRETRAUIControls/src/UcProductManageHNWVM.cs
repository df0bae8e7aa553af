namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// 产品管理(新): the product management of UcProductManagementVM.
    /// </summary>
    public class UcProductManageHNWVM : UcProductManagementVM
    {
    }
}

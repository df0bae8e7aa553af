namespace GALRETRA.UI.Client.ViewModels
{
    /// <summary>
    /// 风险提示页签: the value is the tab index in RiskView.
    /// </summary>
    public enum TabType
    {
        Risk,
        T0
    }
}

namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// SpecialProperty of the rules that keep an action: written as {"Action": ...},
    /// the key RiskHelper.GetRiskAction reads back.
    /// </summary>
    public class ActionValue<T>
    {
        public ActionValue(T action)
        {
            Action = action;
        }

        public T Action { get; set; }
    }
}

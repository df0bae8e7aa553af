namespace GALRETRA.UI.Controls
{
    /// <summary>
    /// SpecialProperty of the option rules that keep a holding side: written as {"Side": ...},
    /// the key RiskHelper.GetRiskDirectionType reads back.
    /// </summary>
    public class DirectionValue<T>
    {
        public DirectionValue(T side)
        {
            Side = side;
        }

        public T Side { get; set; }
    }
}

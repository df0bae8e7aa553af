namespace CalcBinding
{
    /// <summary>
    /// What false becomes in BoolToVisibilityConverter.
    /// </summary>
    public enum FalseToVisibility
    {
        Collapsed,
        Hidden
    }
}

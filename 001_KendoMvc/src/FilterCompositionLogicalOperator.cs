namespace Kendo.Mvc
{
    /// <summary>
    /// How the conditions of a composite filter are joined.
    /// </summary>
    public enum FilterCompositionLogicalOperator
    {
        And,
        Or,
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the type of a view.
    /// </summary>
    public enum ViewType
    {
        Prompt,
        Output,
        Commands,
        Custom
    }
}

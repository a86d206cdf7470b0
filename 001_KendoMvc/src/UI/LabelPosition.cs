namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the label position options.
    /// </summary>
    public enum LabelPosition
    {
        Inside,
        Before,
        After
    }
}

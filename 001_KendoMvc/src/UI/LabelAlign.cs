namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the label align options.
    /// </summary>
    public enum LabelAlign
    {
        Center,
        Left,
        Right
    }
}

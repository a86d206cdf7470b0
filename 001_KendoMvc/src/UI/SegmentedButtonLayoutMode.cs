namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the segmented button layout mode options.
    /// </summary>
    public enum SegmentedButtonLayoutMode
    {
        Compact,
        Stretch
    }
}

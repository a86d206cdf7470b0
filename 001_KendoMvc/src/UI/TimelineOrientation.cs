namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the TimelineOrientation option.
    /// </summary>
    public enum TimelineOrientation
    {
        /// <summary>
        /// Serialized as "vertical".
        /// </summary>
        Vertical,

        /// <summary>
        /// Serialized as "horizontal".
        /// </summary>
        Horizontal
    }
}

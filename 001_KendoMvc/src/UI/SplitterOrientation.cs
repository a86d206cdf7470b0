namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the SplitterOrientation option.
    /// </summary>
    public enum SplitterOrientation
    {
        /// <summary>
        /// Serialized as "horizontal".
        /// </summary>
        Horizontal,

        /// <summary>
        /// Serialized as "vertical".
        /// </summary>
        Vertical
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the ContextMenuOrientation option.
    /// </summary>
    public enum ContextMenuOrientation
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

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the ResponsivePanelOrientation option.
    /// </summary>
    public enum ResponsivePanelOrientation
    {
        /// <summary>
        /// Serialized as "left".
        /// </summary>
        Left,

        /// <summary>
        /// Serialized as "right".
        /// </summary>
        Right,

        /// <summary>
        /// Serialized as "top".
        /// </summary>
        Top
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the StackLayoutOrientation option.
    /// </summary>
    public enum StackLayoutOrientation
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

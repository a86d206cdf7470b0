namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the MenuOrientation option.
    /// </summary>
    public enum MenuOrientation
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

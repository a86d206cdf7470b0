namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the AppBarPosition option.
    /// </summary>
    public enum AppBarPosition
    {
        /// <summary>
        /// Serialized as "none".
        /// </summary>
        None,

        /// <summary>
        /// Serialized as "top".
        /// </summary>
        Top,

        /// <summary>
        /// Serialized as "bottom".
        /// </summary>
        Bottom
    }
}

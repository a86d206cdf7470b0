namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the MenuDirection option.
    /// </summary>
    public enum MenuDirection
    {
        /// <summary>
        /// Serialized as "top".
        /// </summary>
        Top,

        /// <summary>
        /// Serialized as "bottom".
        /// </summary>
        Bottom,

        /// <summary>
        /// Serialized as "left".
        /// </summary>
        Left,

        /// <summary>
        /// Serialized as "right".
        /// </summary>
        Right
    }
}

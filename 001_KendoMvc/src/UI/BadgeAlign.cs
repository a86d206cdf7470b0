namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the BadgeAlign option.
    /// </summary>
    public enum BadgeAlign
    {
        /// <summary>
        /// Serialized as "top start".
        /// </summary>
        TopStart,

        /// <summary>
        /// Serialized as "top end".
        /// </summary>
        TopEnd,

        /// <summary>
        /// Serialized as "bottom start".
        /// </summary>
        BottomStart,

        /// <summary>
        /// Serialized as "bottom end".
        /// </summary>
        BottomEnd
    }
}

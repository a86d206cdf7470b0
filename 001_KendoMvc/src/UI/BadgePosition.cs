namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the BadgePosition option.
    /// </summary>
    public enum BadgePosition
    {
        /// <summary>
        /// Serialized as "edge".
        /// </summary>
        Edge,

        /// <summary>
        /// Serialized as "outside".
        /// </summary>
        Outside,

        /// <summary>
        /// Serialized as "inside".
        /// </summary>
        Inside
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the BadgeSize option.
    /// </summary>
    public enum BadgeSize
    {
        /// <summary>
        /// Serialized as "small".
        /// </summary>
        Small,

        /// <summary>
        /// Serialized as "medium".
        /// </summary>
        Medium,

        /// <summary>
        /// Serialized as "large".
        /// </summary>
        Large
    }
}

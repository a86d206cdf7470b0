namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the AppBarItemType option.
    /// </summary>
    public enum AppBarItemType
    {
        /// <summary>
        /// Serialized as "contentItem".
        /// </summary>
        ContentItem,

        /// <summary>
        /// Serialized as "spacer".
        /// </summary>
        Spacer
    }
}

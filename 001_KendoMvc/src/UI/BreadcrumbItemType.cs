namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the BreadcrumbItemType option.
    /// </summary>
    public enum BreadcrumbItemType
    {
        /// <summary>
        /// Serialized as "item".
        /// </summary>
        Item,

        /// <summary>
        /// Serialized as "rootitem".
        /// </summary>
        RootItem
    }
}

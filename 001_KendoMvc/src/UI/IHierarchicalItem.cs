namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the configuration of a component hierarchical item.
    /// </summary>
    public interface IHierarchicalItem
    {
        /// <summary>
        /// Gets the item identifier.
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Indicates whether the item has children.
        /// </summary>
        bool HasChildren { get; }

        /// <summary>
        /// Indicates whether the item is expanded.
        /// </summary>
        bool Expanded { get; }
    }
}

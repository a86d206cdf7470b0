namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the LoaderSize option.
    /// </summary>
    public enum LoaderSize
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

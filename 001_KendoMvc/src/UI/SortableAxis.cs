namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the SortableAxis option.
    /// </summary>
    public enum SortableAxis
    {
        /// <summary>
        /// Serialized as "0".
        /// </summary>
        None,

        /// <summary>
        /// Serialized as "x".
        /// </summary>
        X,

        /// <summary>
        /// Serialized as "y".
        /// </summary>
        Y
    }
}

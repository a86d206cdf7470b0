namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the ButtonSize option.
    /// </summary>
    public enum ButtonSize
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
        Large,

        /// <summary>
        /// Serialized as "none".
        /// </summary>
        None
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the ActionSheetItemGroup option.
    /// </summary>
    public enum ActionSheetItemGroup
    {
        /// <summary>
        /// Serialized as "top".
        /// </summary>
        Top,

        /// <summary>
        /// Serialized as "bottom".
        /// </summary>
        Bottom
    }
}

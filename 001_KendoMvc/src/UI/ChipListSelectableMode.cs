namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the ChipListSelectableMode option.
    /// </summary>
    public enum ChipListSelectableMode
    {
        /// <summary>
        /// Serialized as "single".
        /// </summary>
        Single,

        /// <summary>
        /// Serialized as "multiple".
        /// </summary>
        Multiple,

        /// <summary>
        /// Serialized as "none".
        /// </summary>
        None
    }
}

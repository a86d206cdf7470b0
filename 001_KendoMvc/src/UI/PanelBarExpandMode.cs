namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the PanelBarExpandMode option.
    /// </summary>
    public enum PanelBarExpandMode
    {
        /// <summary>
        /// Serialized as "single".
        /// </summary>
        Single,

        /// <summary>
        /// Serialized as "multiple".
        /// </summary>
        Multiple
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the AppBarPositionMode option.
    /// </summary>
    public enum AppBarPositionMode
    {
        /// <summary>
        /// Serialized as "static".
        /// </summary>
        Static,

        /// <summary>
        /// Serialized as "sticky".
        /// </summary>
        Sticky,

        /// <summary>
        /// Serialized as "fixed".
        /// </summary>
        Fixed
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the FloatingActionButtonPositionMode option.
    /// </summary>
    public enum FloatingActionButtonPositionMode
    {
        /// <summary>
        /// Serialized as "absolute".
        /// </summary>
        Absolute,

        /// <summary>
        /// Serialized as "fixed".
        /// </summary>
        Fixed
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the FloatingActionButtonFillMode option.
    /// </summary>
    public enum FloatingActionButtonFillMode
    {
        /// <summary>
        /// Serialized as "solid".
        /// </summary>
        Solid
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the BadgeFill option.
    /// </summary>
    public enum BadgeFill
    {
        /// <summary>
        /// Serialized as "solid".
        /// </summary>
        Solid,

        /// <summary>
        /// Serialized as "outline".
        /// </summary>
        Outline
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the AvatarFillMode option.
    /// </summary>
    public enum AvatarFillMode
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

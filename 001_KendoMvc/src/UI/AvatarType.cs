namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the AvatarType option.
    /// </summary>
    public enum AvatarType
    {
        /// <summary>
        /// Serialized as "image".
        /// </summary>
        Image,

        /// <summary>
        /// Serialized as "text".
        /// </summary>
        Text,

        /// <summary>
        /// Serialized as "icon".
        /// </summary>
        Icon
    }
}

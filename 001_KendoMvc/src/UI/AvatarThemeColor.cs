namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the AvatarThemeColor option.
    /// </summary>
    public enum AvatarThemeColor
    {
        /// <summary>
        /// Serialized as "primary".
        /// </summary>
        Primary,

        /// <summary>
        /// Serialized as "secondary".
        /// </summary>
        Secondary,

        /// <summary>
        /// Serialized as "tertiary".
        /// </summary>
        Tertiary,

        /// <summary>
        /// Serialized as "info".
        /// </summary>
        Info,

        /// <summary>
        /// Serialized as "success".
        /// </summary>
        Success,

        /// <summary>
        /// Serialized as "warning".
        /// </summary>
        Warning,

        /// <summary>
        /// Serialized as "error".
        /// </summary>
        Error,

        /// <summary>
        /// Serialized as "dark".
        /// </summary>
        Dark,

        /// <summary>
        /// Serialized as "light".
        /// </summary>
        Light,

        /// <summary>
        /// Serialized as "inverse".
        /// </summary>
        Inverse
    }
}

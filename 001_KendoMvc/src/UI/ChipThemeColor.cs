namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the ChipThemeColor option.
    /// </summary>
    public enum ChipThemeColor
    {
        /// <summary>
        /// Serialized as "base".
        /// </summary>
        Base,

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
        Error
    }
}

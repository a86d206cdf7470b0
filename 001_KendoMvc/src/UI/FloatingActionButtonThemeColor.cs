namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the FloatingActionButtonThemeColor option.
    /// </summary>
    public enum FloatingActionButtonThemeColor
    {
        /// <summary>
        /// Serialized as "base".
        /// </summary>
        Base,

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
        Tertiary
    }
}

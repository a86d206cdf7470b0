namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the values of the AppBarThemeColor option.
    /// </summary>
    public enum AppBarThemeColor
    {
        /// <summary>
        /// Serialized as "light".
        /// </summary>
        Light,

        /// <summary>
        /// Serialized as "dark".
        /// </summary>
        Dark,

        /// <summary>
        /// Serialized as "inherit".
        /// </summary>
        Inherit
    }
}

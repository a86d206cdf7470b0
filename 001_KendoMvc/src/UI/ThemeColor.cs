namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the theme color of a component.
    /// </summary>
    public enum ThemeColor
    {
        Base,
        Primary,
        Secondary,
        Tertiary,
        Info,
        Success,
        Warning,
        Error,
        Dark,
        Light,
        Inverse,
        Inherit,
        None
    }
}

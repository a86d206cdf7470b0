namespace Kendo.Mvc.UI
{
    /// <summary>
    /// What a grid button shows: its text, its icon, or both.
    /// </summary>
    public enum GridButtonType
    {
        Text,
        Image,
        ImageAndText
    }
}

/*
 * Names the five overflow modes a text area can use.
 */
namespace Kendo.Mvc.UI
{
    public enum TextAreaOverflow
    {
        Auto,
        Hidden,
        Visible,
        Scroll,
        Clip
    }
}

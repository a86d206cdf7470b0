/*
 * Names the five resize modes a text area can offer.
 */
namespace Kendo.Mvc.UI
{
    public enum TextAreaResize
    {
        None,
        Both,
        Horizontal,
        Vertical,
        Auto
    }
}

/*
 * Names the two layout flows of a text area: horizontal and vertical.
 */
namespace Kendo.Mvc.UI
{
    public enum TextAreaLayoutFlow
    {
        Horizontal,
        Vertical
    }
}

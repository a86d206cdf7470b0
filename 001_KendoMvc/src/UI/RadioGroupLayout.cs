/*
 * Layout choices for a RadioGroup, sent through its "layout" option.
 */
namespace Kendo.Mvc.UI
{
    public enum RadioGroupLayout
    {
        Vertical,
        Horizontal
    }
}

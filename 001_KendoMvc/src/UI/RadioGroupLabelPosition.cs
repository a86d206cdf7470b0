/*
 * Label placement choices for a RadioGroup, sent through its "labelPosition" option.
 */
namespace Kendo.Mvc.UI
{
    public enum RadioGroupLabelPosition
    {
        After,
        Before
    }
}

/*
 * Choices for CheckBoxGroup.LabelPosition, written through a Serialize extension.
 */
namespace Kendo.Mvc.UI
{
    public enum CheckBoxGroupLabelPosition
    {
        After,
        Before
    }
}

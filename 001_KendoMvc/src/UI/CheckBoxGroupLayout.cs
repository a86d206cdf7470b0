/*
 * Choices for CheckBoxGroup.Layout, written through a Serialize extension.
 */
namespace Kendo.Mvc.UI
{
    public enum CheckBoxGroupLayout
    {
        Vertical,
        Horizontal
    }
}

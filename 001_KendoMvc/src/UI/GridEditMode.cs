/*
 * The grid's editing modes: in line, in cell and in a popup.
 */
namespace Kendo.Mvc.UI
{
    public enum GridEditMode
    {
        InLine,
        InCell,
        PopUp
    }
}

/*
 * Lists the two tag modes a multi-select can use.
 */
namespace Kendo.Mvc.UI
{
    public enum MultiSelectTagMode
    {
        Multiple,
        Single
    }
}

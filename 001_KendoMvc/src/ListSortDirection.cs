/*
 * Names the two sort orders; Ascending is zero, the enum's default value.
 */
namespace Kendo.Mvc
{
    public enum ListSortDirection
    {
        Ascending,
        Descending,
    }
}

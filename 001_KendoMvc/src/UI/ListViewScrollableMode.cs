/*
 * The only scroll mode; ListView writes any set value as "endless".
 */
namespace Kendo.Mvc.UI
{
    public enum ListViewScrollableMode
    {
        Endless
    }
}

/*
 * Values for Calendar's Start and Depth, from month up to century.
 */
namespace Kendo.Mvc.UI
{
    public enum CalendarView
    {
        Month,
        Year,
        Decade,
        Century
    }
}

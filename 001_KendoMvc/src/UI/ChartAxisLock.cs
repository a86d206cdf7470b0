/*
 * Axis lock choices: none, the x axis or the y axis.
 */
namespace Kendo.Mvc.UI
{
    public enum ChartAxisLock
    {
        None,
        X,
        Y
    }
}

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The line of a polar area series.
    /// </summary>
    public class ChartPolarAreaLine : ChartLine
    {
    }
}

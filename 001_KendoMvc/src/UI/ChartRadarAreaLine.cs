namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The line of a radar area series.
    /// </summary>
    public class ChartRadarAreaLine : ChartLine
    {
    }
}

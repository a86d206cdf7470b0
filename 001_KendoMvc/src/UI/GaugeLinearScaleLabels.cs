namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Labels of a linear gauge scale.
    /// </summary>
    public class GaugeLinearScaleLabels : GaugeScaleLabels
    {
    }
}

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// What the chart's child builders need to reach on the chart itself.
    /// </summary>
    public interface IChart
    {
        IList<ChartPane> Panes { get; }
    }
}

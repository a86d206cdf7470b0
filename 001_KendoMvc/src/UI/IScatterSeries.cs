namespace Kendo.Mvc.UI
{
    using System.Collections;

    /// <summary>
    /// A series of x/y points; polar and scatter line series build on it.
    /// </summary>
    public interface IScatterSeries : IChartSeries
    {
        string XMember { get; set; }

        string YMember { get; set; }

        IEnumerable Data { get; set; }
    }
}

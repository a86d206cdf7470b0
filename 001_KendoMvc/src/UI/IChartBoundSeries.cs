namespace Kendo.Mvc.UI
{
    using System.Collections;

    /// <summary>
    /// A series that reads its values, categories and colors from members of the data items, or
    /// has its own data.
    /// </summary>
    public interface IChartBoundSeries : IChartSeries
    {
        string Member { get; set; }

        string CategoryMember { get; set; }

        string ColorMember { get; set; }

        IEnumerable Data { get; set; }
    }
}

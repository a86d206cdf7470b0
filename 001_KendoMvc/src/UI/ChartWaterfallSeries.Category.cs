/*
 * Describes a waterfall series either by the model member names that its values, categories and
 * colors are read from, or by data supplied directly. It hands itself to
 * ChartWaterfallSeriesSerializer for output.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections;
    using System.Linq.Expressions;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A waterfall series: bound to the members the expressions name (a null expression names
    /// none), or given its own data.
    /// </summary>
    public class ChartWaterfallSeries<TModel, TValue, TCategory> : ChartSeriesBase<TModel>, IChartBoundSeries where TModel : class
    {
        public ChartWaterfallSeries(Expression<Func<TModel, TValue>> expression, Expression<Func<TModel, TCategory>> categoryExpression, Expression<Func<TModel, string>> colorExpression)
        {
            // Each expression is reduced to a member name by MemberWithoutInstance. A null
            // expression leaves its name null, so a series can name a value member without naming
            // a category or color member.
            Member = expression?.MemberWithoutInstance();
            CategoryMember = categoryExpression?.MemberWithoutInstance();
            ColorMember = colorExpression?.MemberWithoutInstance();
        }

        public ChartWaterfallSeries(IEnumerable data)
        {
            Data = data;
        }

        public ChartWaterfallSeries()
        {
        }

        public string Member { get; set; }

        public string CategoryMember { get; set; }

        public string ColorMember { get; set; }

        public override IChartSerializer CreateSerializer()
        {
            return new ChartWaterfallSeriesSerializer(this);
        }
    }
}

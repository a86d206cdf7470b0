namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    /// <summary>
    /// Adds series of each type to a chart.
    /// </summary>
    public class ChartSeriesFactory<T> : IHideObjectMembers where T : class
    {
        private readonly IList<ChartSeries<T>> container;

        public ChartSeriesFactory(IList<ChartSeries<T>> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds a column series bound to the model member the expression names.
        /// </summary>
        public ChartSeriesBuilder<T> Column<TValue>(Expression<Func<T, TValue>> expression)
        {
            return Add("column", MemberName(expression), null, null);
        }

        /// <summary>
        /// Adds a column series that reads its values and categories from the members the
        /// expressions name.
        /// </summary>
        public ChartSeriesBuilder<T> Column<TValue, TCategory>(Expression<Func<T, TValue>> expression, Expression<Func<T, TCategory>> categoryExpression)
        {
            return Add("column", MemberName(expression), MemberName(categoryExpression), null);
        }

        /// <summary>
        /// Adds a column series bound to the named fields of the data.
        /// </summary>
        public ChartSeriesBuilder<T> Column(string field, string categoryField = null)
        {
            return Add("column", field, categoryField, null);
        }

        /// <summary>
        /// Adds a column series with its own data.
        /// </summary>
        public ChartSeriesBuilder<T> Column(IEnumerable data)
        {
            return Add("column", null, null, data);
        }

        /// <summary>
        /// Adds a bar series bound to the model member the expression names.
        /// </summary>
        public ChartSeriesBuilder<T> Bar<TValue>(Expression<Func<T, TValue>> expression)
        {
            return Add("bar", MemberName(expression), null, null);
        }

        /// <summary>
        /// Adds a bar series that reads its values and categories from the members the
        /// expressions name.
        /// </summary>
        public ChartSeriesBuilder<T> Bar<TValue, TCategory>(Expression<Func<T, TValue>> expression, Expression<Func<T, TCategory>> categoryExpression)
        {
            return Add("bar", MemberName(expression), MemberName(categoryExpression), null);
        }

        /// <summary>
        /// Adds a bar series bound to the named fields of the data.
        /// </summary>
        public ChartSeriesBuilder<T> Bar(string field, string categoryField = null)
        {
            return Add("bar", field, categoryField, null);
        }

        /// <summary>
        /// Adds a bar series with its own data.
        /// </summary>
        public ChartSeriesBuilder<T> Bar(IEnumerable data)
        {
            return Add("bar", null, null, data);
        }

        /// <summary>
        /// Adds a line series bound to the model member the expression names.
        /// </summary>
        public ChartSeriesBuilder<T> Line<TValue>(Expression<Func<T, TValue>> expression)
        {
            return Add("line", MemberName(expression), null, null);
        }

        /// <summary>
        /// Adds a line series that reads its values and categories from the members the
        /// expressions name.
        /// </summary>
        public ChartSeriesBuilder<T> Line<TValue, TCategory>(Expression<Func<T, TValue>> expression, Expression<Func<T, TCategory>> categoryExpression)
        {
            return Add("line", MemberName(expression), MemberName(categoryExpression), null);
        }

        /// <summary>
        /// Adds a line series bound to the named fields of the data.
        /// </summary>
        public ChartSeriesBuilder<T> Line(string field, string categoryField = null)
        {
            return Add("line", field, categoryField, null);
        }

        /// <summary>
        /// Adds a line series with its own data.
        /// </summary>
        public ChartSeriesBuilder<T> Line(IEnumerable data)
        {
            return Add("line", null, null, data);
        }

        /// <summary>
        /// Adds a area series bound to the model member the expression names.
        /// </summary>
        public ChartSeriesBuilder<T> Area<TValue>(Expression<Func<T, TValue>> expression)
        {
            return Add("area", MemberName(expression), null, null);
        }

        /// <summary>
        /// Adds a area series that reads its values and categories from the members the
        /// expressions name.
        /// </summary>
        public ChartSeriesBuilder<T> Area<TValue, TCategory>(Expression<Func<T, TValue>> expression, Expression<Func<T, TCategory>> categoryExpression)
        {
            return Add("area", MemberName(expression), MemberName(categoryExpression), null);
        }

        /// <summary>
        /// Adds a area series bound to the named fields of the data.
        /// </summary>
        public ChartSeriesBuilder<T> Area(string field, string categoryField = null)
        {
            return Add("area", field, categoryField, null);
        }

        /// <summary>
        /// Adds a area series with its own data.
        /// </summary>
        public ChartSeriesBuilder<T> Area(IEnumerable data)
        {
            return Add("area", null, null, data);
        }

        /// <summary>
        /// Adds a pie series bound to the model member the expression names.
        /// </summary>
        public ChartSeriesBuilder<T> Pie<TValue>(Expression<Func<T, TValue>> expression)
        {
            return Add("pie", MemberName(expression), null, null);
        }

        /// <summary>
        /// Adds a pie series that reads its values and categories from the members the
        /// expressions name.
        /// </summary>
        public ChartSeriesBuilder<T> Pie<TValue, TCategory>(Expression<Func<T, TValue>> expression, Expression<Func<T, TCategory>> categoryExpression)
        {
            return Add("pie", MemberName(expression), MemberName(categoryExpression), null);
        }

        /// <summary>
        /// Adds a pie series bound to the named fields of the data.
        /// </summary>
        public ChartSeriesBuilder<T> Pie(string field, string categoryField = null)
        {
            return Add("pie", field, categoryField, null);
        }

        /// <summary>
        /// Adds a pie series with its own data.
        /// </summary>
        public ChartSeriesBuilder<T> Pie(IEnumerable data)
        {
            return Add("pie", null, null, data);
        }

        /// <summary>
        /// Adds a donut series bound to the model member the expression names.
        /// </summary>
        public ChartSeriesBuilder<T> Donut<TValue>(Expression<Func<T, TValue>> expression)
        {
            return Add("donut", MemberName(expression), null, null);
        }

        /// <summary>
        /// Adds a donut series that reads its values and categories from the members the
        /// expressions name.
        /// </summary>
        public ChartSeriesBuilder<T> Donut<TValue, TCategory>(Expression<Func<T, TValue>> expression, Expression<Func<T, TCategory>> categoryExpression)
        {
            return Add("donut", MemberName(expression), MemberName(categoryExpression), null);
        }

        /// <summary>
        /// Adds a donut series bound to the named fields of the data.
        /// </summary>
        public ChartSeriesBuilder<T> Donut(string field, string categoryField = null)
        {
            return Add("donut", field, categoryField, null);
        }

        /// <summary>
        /// Adds a donut series with its own data.
        /// </summary>
        public ChartSeriesBuilder<T> Donut(IEnumerable data)
        {
            return Add("donut", null, null, data);
        }

        /// <summary>
        /// Adds a heat map series: cells placed by the x and y fields, colored by the value field.
        /// </summary>
        public ChartHeatMapSeriesBuilder<T> HeatMap(string xField, string yField, string field)
        {
            return new ChartHeatMapSeriesBuilder<T>(Add(new ChartHeatMapSeries<T> { xField = xField, yField = yField, Field = field }));
        }

        /// <summary>
        /// Adds a heat map series with its own data.
        /// </summary>
        public ChartHeatMapSeriesBuilder<T> HeatMap(IEnumerable data)
        {
            return new ChartHeatMapSeriesBuilder<T>(Add(new ChartHeatMapSeries<T> { Data = data }));
        }

        /// <summary>
        /// Adds a funnel series bound to the named fields of the data.
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Funnel(string field, string categoryField = null)
        {
            return AddPyramid("funnel", field, categoryField, null);
        }

        /// <summary>
        /// Adds a funnel series with its own data.
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Funnel(IEnumerable data)
        {
            return AddPyramid("funnel", null, null, data);
        }

        /// <summary>
        /// Adds a pyramid series bound to the named fields of the data.
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Pyramid(string field, string categoryField = null)
        {
            return AddPyramid("pyramid", field, categoryField, null);
        }

        /// <summary>
        /// Adds a pyramid series with its own data.
        /// </summary>
        public ChartPyramidSeriesBuilder<T> Pyramid(IEnumerable data)
        {
            return AddPyramid("pyramid", null, null, data);
        }

        /// <summary>
        /// Adds a waterfall series bound to the model member the expression names.
        /// </summary>
        public ChartWaterfallSeries<T, TValue> Waterfall<TValue>(Expression<Func<T, TValue>> expression)
        {
            return Add(new ChartWaterfallSeries<T, TValue>(expression));
        }

        /// <summary>
        /// Adds a waterfall series that reads its values and categories from the members the
        /// expressions name.
        /// </summary>
        public ChartWaterfallSeries<T, TValue, TCategory> Waterfall<TValue, TCategory>(Expression<Func<T, TValue>> expression, Expression<Func<T, TCategory>> categoryExpression)
        {
            return Add(new ChartWaterfallSeries<T, TValue, TCategory>(expression, categoryExpression, null));
        }

        /// <summary>
        /// Adds a waterfall series with its own data.
        /// </summary>
        public ChartWaterfallSeries<T, object> Waterfall(IEnumerable data)
        {
            return Add(new ChartWaterfallSeries<T, object>(data));
        }

        /// <summary>
        /// Adds a trendline of the given type drawn for the series of the given name.
        /// </summary>
        public ChartTrendlineSeries<T> Trendline(ChartTrendline type, string forSeries)
        {
            return Add(new ChartTrendlineSeries<T> { Type = type, For = forSeries });
        }

        /// <summary>
        /// Adds a range area series bound to the named fields of the data.
        /// </summary>
        public ChartRangeAreaSeriesBuilder<T> RangeArea(string fromField, string toField, string categoryField = null)
        {
            return new ChartRangeAreaSeriesBuilder<T>(Add(new ChartRangeAreaSeries<T> { FromMember = fromField, ToMember = toField, CategoryMember = categoryField }));
        }

        /// <summary>
        /// Adds a range area series with its own data.
        /// </summary>
        public ChartRangeAreaSeriesBuilder<T> RangeArea(IEnumerable data)
        {
            return new ChartRangeAreaSeriesBuilder<T>(Add(new ChartRangeAreaSeries<T> { Data = data }));
        }

        /// <summary>
        /// Adds a polar area series bound to the named fields of the data.
        /// </summary>
        public ChartPolarAreaSeries<T> PolarArea(string xField, string yField)
        {
            return Add(new ChartPolarAreaSeries<T> { XMember = xField, YMember = yField });
        }

        /// <summary>
        /// Adds a polar area series with its own data.
        /// </summary>
        public ChartPolarAreaSeries<T> PolarArea(IEnumerable data)
        {
            return Add(new ChartPolarAreaSeries<T> { Data = data });
        }

        /// <summary>
        /// Adds a radar area series bound to the named fields of the data.
        /// </summary>
        public ChartRadarAreaSeries<T> RadarArea(string field, string categoryField = null)
        {
            return Add(new ChartRadarAreaSeries<T> { Member = field, CategoryMember = categoryField });
        }

        /// <summary>
        /// Adds a radar area series with its own data.
        /// </summary>
        public ChartRadarAreaSeries<T> RadarArea(IEnumerable data)
        {
            return Add(new ChartRadarAreaSeries<T> { Data = data });
        }

        private TSeries Add<TSeries>(TSeries series) where TSeries : ChartSeries<T>
        {
            container.Add(series);

            return series;
        }

        private ChartPyramidSeriesBuilder<T> AddPyramid(string type, string field, string categoryField, IEnumerable data)
        {
            var series = new ChartPyramidSeries<T>
            {
                Type = type,
                Member = field,
                CategoryMember = categoryField,
                Data = data
            };

            container.Add(series);

            return new ChartPyramidSeriesBuilder<T>(series);
        }

        private ChartSeriesBuilder<T> Add(string type, string field, string categoryField, IEnumerable data)
        {
            var series = new ChartSeries<T>
            {
                Type = type,
                Field = field,
                CategoryField = categoryField,
                Data = data
            };

            container.Add(series);

            return new ChartSeriesBuilder<T>(series);
        }

        /// <summary>
        /// The dotted path of the members the expression reads, e.g. "Sales" or "Order.Total".
        /// </summary>
        private static string MemberName(LambdaExpression expression)
        {
            var body = expression.Body;

            if (body is UnaryExpression unary)
            {
                body = unary.Operand;
            }

            var names = new List<string>();

            while (body is MemberExpression member)
            {
                names.Insert(0, member.Member.Name);
                body = member.Expression;
            }

            if (names.Count == 0)
            {
                throw new ArgumentException("The expression must name a member of the model.", nameof(expression));
            }

            return string.Join(".", names);
        }
    }
}

/*
 * A waterfall series whose third type argument is fixed to string, with constructors that pass
 * through to the generic base.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections;
    using System.Linq.Expressions;

    public class ChartWaterfallSeries<TModel, TValue> : ChartWaterfallSeries<TModel, TValue, string> where TModel : class
    {
        /// <summary>
        /// Only the value expression is given; the two further base arguments are passed as null.
        /// </summary>
        public ChartWaterfallSeries(Expression<Func<TModel, TValue>> expression) : base(expression, null, null)
        {
        }

        public ChartWaterfallSeries(IEnumerable data) : base(data)
        {
        }

        public ChartWaterfallSeries()
        {
        }
    }
}

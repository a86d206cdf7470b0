/*
 * Configures the error bars of a categorical chart series through chained setters. Each setter
 * writes into the error-bars object given to the constructor.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the error bars of a categorical series.
    /// </summary>
    public class CategoricalErrorBarsBuilder : IHideObjectMembers
    {
        private readonly CategoricalErrorBars errorBars;

        public CategoricalErrorBarsBuilder(CategoricalErrorBars errorBars)
        {
            this.errorBars = errorBars;
        }

        /// <summary>
        /// The parameter is typed object, so any value is accepted, and no check is made here.
        /// </summary>
        public CategoricalErrorBarsBuilder Value(object value)
        {
            errorBars.Value = value;
            return this;
        }

        public CategoricalErrorBarsBuilder Color(string color)
        {
            errorBars.Color = color;
            return this;
        }

        public CategoricalErrorBarsBuilder EndCaps(bool endCaps)
        {
            errorBars.EndCaps = endCaps;
            return this;
        }

        /// <summary>
        /// Builds a ChartLineBuilderBase over errorBars.Line and runs the callback at once.
        /// </summary>
        public CategoricalErrorBarsBuilder Line(Action<ChartLineBuilderBase> configurator)
        {
            configurator(new ChartLineBuilderBase(errorBars.Line));
            return this;
        }
    }
}

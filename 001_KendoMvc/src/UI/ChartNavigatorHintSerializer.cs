/*
 * Builds the option dictionary for a chart navigator's hint, passing visible, template and format
 * to a fluent builder, each paired with a check that the value was set (a non-null flag or a
 * non-empty string).
 */
using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    internal class ChartNavigatorHintSerializer : IChartSerializer
    {
        private readonly ChartNavigatorHint hint;

        public ChartNavigatorHintSerializer(ChartNavigatorHint hint)
        {
            this.hint = hint;
        }

        public virtual IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            FluentDictionary.For(result)
                .Add("visible", hint.Visible, () => hint.Visible.HasValue)
                .Add("template", hint.Template, () => hint.Template.HasValue())
                .Add("format", hint.Format, () => hint.Format.HasValue());

            return result;
        }
    }
}

/*
 * Builds the option dictionary for a chart navigator's selection. The from and to ends are passed
 * with checks that they were set and are converted to JavaScript strings. The mousewheel options
 * come from the selection's own nested serializer.
 */
using System.Collections.Generic;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    internal class ChartNavigatorSelectionSerializer : IChartSerializer
    {
        private readonly ChartNavigatorSelection selection;

        public ChartNavigatorSelectionSerializer(ChartNavigatorSelection selection)
        {
            this.selection = selection;
        }

        public virtual IDictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            FluentDictionary.For(result)
                .Add("from", selection.From.ToJavaScriptString(), () => selection.From.HasValue)
                .Add("to", selection.To.ToJavaScriptString(), () => selection.To.HasValue);

            // When enabled, the nested options are added only if the nested serializer returned at
            // least one entry, so an enabled mousewheel with no options leaves the key out.
            if (selection.Mousewheel.Enabled)
            {
                var serializer = selection.Mousewheel.CreateSerializer();

                var serializedOptions = serializer.Serialize();

                if (serializedOptions.Count > 0)
                {
                    result.Add("mousewheel", serializedOptions);
                }
            }
            else
            {
                // A disabled mousewheel is written as an explicit false rather than being omitted.
                result.Add("mousewheel", false);
            }

            return result;
        }
    }
}

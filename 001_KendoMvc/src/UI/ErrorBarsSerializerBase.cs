/*
 * Collects the options that all error bars share into a dictionary, leaving out each one that is
 * unset; because Serialize is virtual, a derived serializer can start from this result.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Writes the options every kind of error bars has; each kind adds its values.
    /// </summary>
    internal abstract class ErrorBarsSerializerBase<T> : IChartSerializer where T : ErrorBarsBase
    {
        protected readonly T errorBars;

        protected ErrorBarsSerializerBase(T errorBars)
        {
            this.errorBars = errorBars;
        }

        public virtual IDictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (errorBars.Color.HasValue())
            {
                settings["color"] = errorBars.Color;
            }

            if (errorBars.EndCaps.HasValue)
            {
                settings["endCaps"] = errorBars.EndCaps;
            }

            // The line options go through their own serializer and are kept only if it yields at
            // least one entry, so an untouched line adds no key.
            var line = errorBars.Line.CreateSerializer().Serialize();
            if (line.Any())
            {
                settings["line"] = line;
            }

            // When Visual is null, the null-conditional gives null, which is not true, so the key
            // is skipped.
            if (errorBars.Visual?.HasValue() == true)
            {
                settings["visual"] = errorBars.Visual;
            }

            return settings;
        }
    }
}

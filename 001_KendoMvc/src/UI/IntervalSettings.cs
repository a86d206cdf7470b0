/*
 * Holds optional hour, minute and second parts and serializes only the ones that are set; Enabled
 * is not part of the output.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    public class IntervalSettings
    {
        public bool Enabled { get; set; }
        public int? Hour { get; set; }
        public int? Minute { get; set; }
        public int? Second { get; set; }

        public IDictionary<string, object> Serialize()
        {
            // With no parts set the result is empty; Hour = 2 alone gives {"hour": 2}.
            var options = new Dictionary<string, object>();

            if (Hour.HasValue)
            {
                options["hour"] = Hour.Value;
            }

            if (Minute.HasValue)
            {
                options["minute"] = Minute.Value;
            }

            if (Second.HasValue)
            {
                options["second"] = Second.Value;
            }

            return options;
        }
    }
}

/*
 * Holds the date filter operators as pairs of client key and display text. The constructor fills
 * eight defaults, and Serialize writes every pair currently in Operators as one JSON key and its
 * text.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The filter operators offered for dates, each with its text; starts with the default set.
    /// </summary>
    public class DateOperators : OperatorsBase
    {
        public DateOperators()
        {
            Operators = new Dictionary<string, string>
            {
                { "eq", "Is equal to" },
                { "neq", "Is not equal to" },
                { "gte", "Is after or equal to" },
                { "gt", "Is after" },
                { "lte", "Is before or equal to" },
                { "lt", "Is before" },
                { "isnull", "Is null" },
                { "isnotnull", "Is not null" },
            };
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Whatever Operators holds at serialization time is written, so entries added or
            // replaced after construction are included. Each key appears once because dictionary
            // keys are unique.
            foreach (var item in Operators)
            {
                json[item.Key] = item.Value;
            }
        }
    }
}

/*
 * Supplies the filter operator choices for string values. The constructor fills Operators with
 * twelve operator keys mapped to their display texts, and Serialize copies every pair into the
 * JSON, so each key becomes a property whose value is its text.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The filter operators offered for values of type string, each with its text; starts with the default set.
    /// </summary>
    public class StringOperators : OperatorsBase
    {
        public StringOperators()
        {
            // Serialize reads this dictionary when it runs, so entries edited, removed or added
            // after construction show in the output exactly as they stand then.
            Operators = new Dictionary<string, string>
            {
                { "eq", "Is equal to" },
                { "neq", "Is not equal to" },
                { "startswith", "Starts with" },
                { "contains", "Contains" },
                { "doesnotcontain", "Does not contain" },
                { "endswith", "Ends with" },
                { "isnull", "Is null" },
                { "isnotnull", "Is not null" },
                { "isempty", "Is empty" },
                { "isnotempty", "Is not empty" },
                { "isnullorempty", "Has no value" },
                { "isnotnullorempty", "Has value" },
            };
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Assignment by key overwrites any entry already present in the JSON under the same
            // operator key.
            foreach (var item in Operators)
            {
                json[item.Key] = item.Value;
            }
        }
    }
}

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The filter operators offered for numeric values, each with its text; starts with the default set.
    /// </summary>
    public class NumberOperators : OperatorsBase
    {
        public NumberOperators()
        {
            Operators = new Dictionary<string, string>
            {
                { "eq", "Is equal to" },
                { "neq", "Is not equal to" },
                { "gte", "Is greater than or equal to" },
                { "gt", "Is greater than" },
                { "lte", "Is less than or equal to" },
                { "lt", "Is less than" },
                { "isnull", "Is null" },
                { "isnotnull", "Is not null" },
            };
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            foreach (var item in Operators)
            {
                json[item.Key] = item.Value;
            }
        }
    }
}

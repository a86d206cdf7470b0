namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// The filter operators offered for enum values, each with its text; starts with the default set.
    /// </summary>
    public class EnumOperators : OperatorsBase
    {
        public EnumOperators()
        {
            Operators = new Dictionary<string, string>
            {
                { "eq", "Is equal to" },
                { "neq", "Is not equal to" },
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

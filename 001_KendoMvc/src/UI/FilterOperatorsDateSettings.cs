/*
 * Keeps the date operator choices as key/text pairs plus a custom operator group, and writes both
 * into one JSON dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    public class FilterOperatorsDateSettings : OperatorsBase
    {
        public FilterOperatorsDateSettings()
        {
            Custom = new CustomOperatorSettings();
            Operators = new Dictionary<string, string>();
        }

        public CustomOperatorSettings Custom
        {
            get;
            set;
        }

        /// <summary>
        /// Each operator is copied under its own key first. The custom group is added under
        /// Custom.Name only if its serialization has entries, and, being written after the
        /// operators, it overwrites an operator entry with the same key.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            foreach (var item in Operators)
            {
                json[item.Key] = item.Value;
            }

            var custom = Custom.Serialize();

            if (custom.Any())
            {
                json[Custom.Name] = custom;
            }
        }
    }
}

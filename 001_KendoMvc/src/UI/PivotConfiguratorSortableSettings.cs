/*
 * Holds the sorting options of a pivot configurator; allowUnsort is written only when set, so
 * unset gives an empty object that PivotConfigurator leaves out.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Sorting in the pivot configurator.
    /// </summary>
    public class PivotConfiguratorSortableSettings : JsonObject
    {
        public bool? AllowUnsort { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (AllowUnsort.HasValue)
            {
                json["allowUnsort"] = AllowUnsort;
            }
        }
    }
}

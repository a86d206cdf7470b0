namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// A member on an axis (columns or rows) of a pivot data source, and whether it starts expanded.
    /// </summary>
    public class PivotDataSourceColumn : JsonObject
    {
        public string Name { get; set; }

        public bool? Expand { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            json["name"] = Name;

            if (Expand.HasValue)
            {
                json["expand"] = Expand.Value;
            }
        }
    }
}

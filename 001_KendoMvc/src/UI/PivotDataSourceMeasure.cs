namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// The measures a pivot data source shows, and the axis they go on.
    /// </summary>
    public class PivotDataSourceMeasure : JsonObject
    {
        public PivotDataSourceMeasure()
        {
            Values = new List<string>();
        }

        public IList<string> Values { get; private set; }

        public string Axis { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Values.Any())
            {
                json["values"] = Values.ToList();
            }

            if (!string.IsNullOrEmpty(Axis))
            {
                json["axis"] = Axis;
            }
        }
    }
}

/*
 * The column and row gap of the skeleton grid. Each dimension is written only when set, so an
 * empty gap yields an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    public class SkeletonContainerGridGapSettings : JsonObject
    {
        public double? Columns { get; set; }
        public double? Rows { get; set; }

        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (Columns.HasValue)
            {
                json["columns"] = Columns;
            }

            if (Rows.HasValue)
            {
                json["rows"] = Rows;
            }
        }
    }
}

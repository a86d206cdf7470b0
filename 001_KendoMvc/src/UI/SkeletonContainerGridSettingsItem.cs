/*
 * One cell of the skeleton grid, placed by its start column and row and their spans, with a shape.
 * Each set value is written under its camelCase key.
 */
namespace Kendo.Mvc.UI
{
    public class SkeletonContainerGridSettingsItem : JsonObject
    {
        public double? ColStart { get; set; }
        public double? ColSpan { get; set; }
        public double? RowStart { get; set; }
        public double? RowSpan { get; set; }
        public SkeletonContainerItemShape? Shape { get; set; }
        

        protected override void Serialize(System.Collections.Generic.IDictionary<string, object> json)
        {
            if (ColStart.HasValue)
            {
                json["colStart"] = ColStart;
            }

            if (ColSpan.HasValue)
            {
                json["colSpan"] = ColSpan;
            }

            if (RowStart.HasValue)
            {
                json["rowStart"] = RowStart;
            }

            if (RowSpan.HasValue)
            {
                json["rowSpan"] = RowSpan;
            }

            if (Shape.HasValue)
            {
                // Uses the nullable extension to write the lowercase name, so Circle becomes
                // "circle".
                json["shape"] = Shape.Serialize();
            }
        }
    }
}

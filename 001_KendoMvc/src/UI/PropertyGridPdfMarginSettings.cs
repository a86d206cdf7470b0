namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The page margins of the property grid's PDF export. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridPdfMarginSettings : JsonObject
    {
        public double? Bottom { get; set; }

        public double? Left { get; set; }

        public double? Right { get; set; }

        public double? Top { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Bottom.HasValue)
            {
                json["bottom"] = Bottom;
            }

            if (Left.HasValue)
            {
                json["left"] = Left;
            }

            if (Right.HasValue)
            {
                json["right"] = Right;
            }

            if (Top.HasValue)
            {
                json["top"] = Top;
            }
        }
    }
}

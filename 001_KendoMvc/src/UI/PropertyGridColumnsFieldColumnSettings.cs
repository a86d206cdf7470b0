namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The field column of the property grid. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridColumnsFieldColumnSettings : JsonObject
    {
        public double? Width { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Width.HasValue)
            {
                json["width"] = Width;
            }
        }
    }
}

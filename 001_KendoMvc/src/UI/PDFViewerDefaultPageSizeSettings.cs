/*
 * Holds an optional default page width and height for the PDF viewer and writes them into a JSON
 * dictionary under "width" and "height". Whichever one is unset is left out.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Kendo.Mvc.UI
{
    public class PDFViewerDefaultPageSizeSettings : JsonObject
    {
        public PDFViewerDefaultPageSizeSettings()
        {
        }

        public double? Width
        {
            get;
            set;
        }

        public double? Height
        {
            get;
            set;
        }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // A value is written only when it is set, so an unset side leaves its key absent
            // instead of sending null.
            if (Width.HasValue)
            {
                json["width"] = Width;
            }

            if (Height.HasValue)
            {
                json["height"] = Height;
            }
        }
    }
}

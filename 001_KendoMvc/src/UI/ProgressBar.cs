/*
 * Renders a ProgressBar as a div that carries the widget Id and any extra HTML attributes. It also
 * writes the script that initializes the client widget through Selector. Every option is nullable,
 * and Serialize adds an option only when it is set, so an unset Value, Min or Max is left to the
 * client. Both WriteHtml and WriteInitializationScript finish by calling the base method after
 * doing their own work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The ProgressBar widget: its element and the client options that were set.
    /// </summary>
    public class ProgressBar : WidgetBase
    {
        public ProgressBar(ViewContext viewContext, IJavaScriptInitializer initializer)
            : base(viewContext, initializer)
        {

        }

        public double? Value { get; set; }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public ProgressBarOrientation? Orientation { get; set; }

        public bool? Reverse { get; set; }

        public bool? ShowStatus { get; set; }

        public bool? Enable { get; set; }

        public int? ChunkCount { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize is called here, so options set after the script is written are not sent.
            writer.Write(Initializer.Initialize(Selector, "ProgressBar", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Value.HasValue)
            {
                settings["value"] = Value;
            }
            if (Min.HasValue)
            {
                settings["min"] = Min;
            }
            if (Max.HasValue)
            {
                settings["max"] = Max;
            }
            if (Orientation.HasValue)
            {
                // Orientation goes through its Serialize extension, so the client receives the
                // lowercase string form, such as "vertical", rather than the enum's number.
                settings["orientation"] = Orientation.Serialize();
            }
            if (Reverse.HasValue)
            {
                // Reverse, ShowStatus and Enable are nullable, so an explicit false is still sent.
                // Only null leaves the key out.
                settings["reverse"] = Reverse;
            }
            if (ShowStatus.HasValue)
            {
                settings["showStatus"] = ShowStatus;
            }
            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }
            if (ChunkCount.HasValue)
            {
                settings["chunkCount"] = ChunkCount;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The id is added first, and the custom HTML attributes are then applied to the same
            // div.
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

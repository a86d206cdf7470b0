/*
 * Renders the Notification widget as a span with its id and HTML attributes, and writes a client
 * script that initializes it with only the options that were set. Serialize starts from the
 * dictionary the base class builds and adds each option whose nullable value or string is present,
 * so unset options stay out and the client keeps its own defaults. WriteInitializationScript hands
 * that dictionary to the initializer under the name "Notification", then lets the base class write
 * its part.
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
    /// The Notification widget: its element and the client options that were set.
    /// </summary>
    public class Notification : WidgetBase
    {
        public Notification(ViewContext viewContext, IJavaScriptInitializer initializer)
            : base(viewContext, initializer)
        {

        }

        /// <summary>
        /// Nullable so that "no stacking chosen" differs from Default; only a set value is
        /// converted through Serialize and written as "stacking".
        /// </summary>
        public NotificationStackingSettings? Stacking { get; set; }

        public int? AutoHideAfter { get; set; }

        public int? AllowHideAfter { get; set; }

        public bool? Button { get; set; }

        public bool? HideOnClick { get; set; }

        public string AppendTo { get; set; }

        /// <summary>
        /// Typed as object so a number or a string can be given; any non-null value is written
        /// unchanged as "width".
        /// </summary>
        public object Width { get; set; }

        public object Height { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs here, at script time, so options changed after construction still
            // reach the client.
            writer.Write(Initializer.Initialize(Selector, "Notification", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starting from base.Serialize keeps whatever the base class contributes; the options
            // below are added to, or overwrite, its keys.
            var settings = base.Serialize();

            if (Stacking.HasValue)
            {
                settings["stacking"] = Stacking.Serialize();
            }
            if (AutoHideAfter.HasValue)
            {
                settings["autoHideAfter"] = AutoHideAfter;
            }
            if (AllowHideAfter.HasValue)
            {
                settings["allowHideAfter"] = AllowHideAfter;
            }
            if (Button.HasValue)
            {
                settings["button"] = Button;
            }
            if (HideOnClick.HasValue)
            {
                settings["hideOnClick"] = HideOnClick;
            }
            if (AppendTo.HasValue())
            {
                settings["appendTo"] = AppendTo;
            }
            if (Width != null)
            {
                settings["width"] = Width;
            }
            if (Height != null)
            {
                settings["height"] = Height;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The span is empty; the client widget uses it through the id, which Selector
            // presumably targets.
            new HtmlElement("span")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

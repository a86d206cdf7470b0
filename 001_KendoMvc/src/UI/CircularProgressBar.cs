/*
 * Renders a circular progress bar as markup plus a client-side initializer script. WriteHtml hands
 * the element to CircularProgressBarHtmlBuilder and then appends the base output.
 * WriteInitializationScript passes the widget name and the Serialize result to the initializer.
 * Serialize starts from the base widget's settings and adds only the options that were set, so
 * unset ones never appear in the script.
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
    /// The CircularProgressBar widget: its element and the client options that were set.
    /// </summary>
    public class CircularProgressBar : WidgetBase
    {
        public CircularProgressBar(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Colors starts as an empty list, so Serialize can call Any() without a null check;
            // with no ranges added, no colors key is written.
            Colors = new List<CircularProgressBarColor>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public double? Value { get; set; }

        public bool? Indeterminate { get; set; }

        public bool? Transitions { get; set; }

        public double? Opacity { get; set; }

        public bool? Pointer { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public List<CircularProgressBarColor> Colors { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // The initializer script is written before anything the base class writes.
            writer.Write(Initializer.Initialize(Selector, "CircularProgressBar", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Value.HasValue)
            {
                settings["value"] = Value;
            }
            if (Indeterminate.HasValue)
            {
                settings["indeterminate"] = Indeterminate;
            }
            if (Transitions.HasValue)
            {
                settings["transitions"] = Transitions;
            }
            if (Opacity.HasValue)
            {
                settings["opacity"] = Opacity;
            }
            if (Pointer.HasValue)
            {
                settings["pointer"] = Pointer;
            }
            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }
            if (Colors.Any())
            {
                // The Select is deferred, so each range's ToJson runs when the resulting sequence
                // is enumerated, not when Serialize returns.
                settings["colors"] = Colors.Select(item => item.ToJson());
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new CircularProgressBarHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

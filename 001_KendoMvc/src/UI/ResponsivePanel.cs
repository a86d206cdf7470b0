/*
 * Describes a responsive panel: a div with Id and HtmlAttributes, filled by an HTML template, plus
 * client options for auto-closing, breakpoint, nonce, toggle button and orientation. Serialize
 * starts from the base widget's settings and adds each option only when it is set.
 * WriteInitializationScript passes the result to the initializer as "ResponsivePanel". The
 * template takes part only in the markup and is not serialized.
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
    /// The ResponsivePanel widget: its element and the client options that were set.
    /// </summary>
    public class ResponsivePanel : WidgetBase
    {
        public ResponsivePanel(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Template is created here with a private setter, so WriteHtml can call Apply without
            // a null check.
            Template = new HtmlTemplate();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public bool? AutoClose { get; set; }

        public double? Breakpoint { get; set; }

        public string Nonce { get; set; }

        public string ToggleButton { get; set; }

        public ResponsivePanelOrientation? Orientation { get; set; }

        public HtmlTemplate Template { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "ResponsivePanel", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (AutoClose.HasValue)
            {
                settings["autoClose"] = AutoClose;
            }
            if (Breakpoint.HasValue)
            {
                // Breakpoint is written as a number; the "breakpoint" key appears whenever it is
                // set, including 0.
                settings["breakpoint"] = Breakpoint;
            }
            if (Nonce.HasValue())
            {
                settings["nonce"] = Nonce;
            }
            if (ToggleButton.HasValue())
            {
                settings["toggleButton"] = ToggleButton;
            }
            if (Orientation.HasValue)
            {
                settings["orientation"] = Orientation.Serialize();
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var html = new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes);

            // Apply must run before WriteTo, so that what the template adds to the element is part
            // of the written div.
            Template.Apply(html);
            html.WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

/*
 * Renders an expansion panel as a div that holds its content, and writes the script that
 * initializes it on the client with the options that were set. WriteInitializationScript passes
 * the Serialize dictionary to the initializer under the "ExpansionPanel" name and then lets the
 * base class write its own part. WriteHtml likewise writes the element before the base class
 * markup.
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
    /// The ExpansionPanel widget: its element and the client options that were set.
    /// </summary>
    public class ExpansionPanel : WidgetBase
    {
        public ExpansionPanel(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        public bool? Expanded { get; set; }

        public bool? Disabled { get; set; }

        public bool? Toggleable { get; set; }

        /// <summary>
        /// Content goes into the markup written by WriteHtml, not into the serialized options.
        /// </summary>
        public string Content { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "ExpansionPanel", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from the base settings and adds to them; a key that both define takes this
            // class's value, because it is assigned later.
            var settings = base.Serialize();

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }
            if (SubTitle.HasValue())
            {
                settings["subTitle"] = SubTitle;
            }
            // The nullable flags are written whenever they are set, false included, so the client
            // can be told to collapse, enable or lock the panel explicitly.
            if (Expanded.HasValue)
            {
                settings["expanded"] = Expanded;
            }
            if (Disabled.HasValue)
            {
                settings["disabled"] = Disabled;
            }
            if (Toggleable.HasValue)
            {
                settings["toggleable"] = Toggleable;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The content is inserted as HTML; a null content is replaced by an empty string.
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .Html(Content ?? string.Empty)
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

/*
 * A server-side skeleton container widget. The constructor creates default Grid settings.
 * Serialize starts from a copy of Events and adds each option only when it is set.
 * WriteInitializationScript passes those options to Initializer under the name
 * "SkeletonContainer". WriteHtml builds the markup with SkeletonContainerHtmlBuilder before
 * calling the base.
 */
using System.IO;
using System.Collections.Generic;

using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Resources;
using System.Linq;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SkeletonContainer : WidgetBase
    {
        public SkeletonContainer(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator) : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Serialize calls Grid.ToJson() without a null check, so Grid must stay non-null.
            Grid = new SkeletonContainerGridSettings();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        public SkeletonContainerGridSettings Grid { get; set; }
        public string Height { get; set; }
        public string Template { get; set; }
        public string TemplateId { get; set; }
        public string TemplateHandler { get; set; }
        public string Width { get; set; }
        public SkeletonContainerAnimation? Animation { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "SkeletonContainer", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Copying Events puts the event handlers into the options without changing the Events
            // dictionary itself.
            var options = new Dictionary<string, object>(Events);

            IDictionary<string, object> gridJson = Grid.ToJson();
            // A grid with nothing set serializes to an empty dictionary, and the "grid" key is
            // then left out.
            if (gridJson.Any())
            {
                options["grid"] = gridJson;
            }

            if (Height.HasValue())
            {
                options["height"] = Height;
            }

            // The precedence is the same as for PDF templates: TemplateId first, then Template,
            // then TemplateHandler. Null or empty strings are skipped.
            if (!string.IsNullOrEmpty(TemplateId))
            {
                options["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (!string.IsNullOrEmpty(Template))
            {
                options["template"] = Template;
            }
            else if (!string.IsNullOrEmpty(TemplateHandler))
            {
                options["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            if (Width.HasValue())
            {
                options["width"] = Width;
            }

            if (Animation.HasValue)
            {
                // Writes the lowercase name, so Wave becomes "wave".
                options["animation"] = Animation.Serialize();
            }

            return options;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new SkeletonContainerHtmlBuilder(this)
                .Build()
                .WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}

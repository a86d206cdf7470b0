/*
 * Renders a linear gauge as an empty div that carries the widget's id and HTML attributes, and
 * writes a client initializer built from Serialize. Serialize starts from a copy of the event
 * handlers. It then adds the pointer list, the scale, the theme and the transitions flag, each
 * only when it is set or non-empty, so unset options add no key. Both write methods call the base
 * implementation after their own output.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// The LinearGauge widget: a pointer showing a value on a linear scale.
    /// </summary>
    public class LinearGauge : WidgetBase, IGauge
    {
        public LinearGauge(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public List<GaugeLinearPointer> Pointers { get; } = new List<GaugeLinearPointer>();

        public GaugeLinearScale Scale { get; } = new GaugeLinearScale();

        public string Theme { get; set; }

        public bool? Transitions { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "LinearGauge", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new HtmlElement("div")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes)
                .WriteTo(writer);

            base.WriteHtml(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            if (Pointers.Any())
            {
                // Select is deferred, so each pointer's Serialize runs when the sequence is
                // enumerated while the JSON is written, not at this line.
                json["pointer"] = Pointers.Select(pointer => pointer.Serialize());
            }

            var scale = Scale.Serialize();
            if (scale.Any())
            {
                json["scale"] = scale;
            }

            if (Theme.HasValue())
            {
                json["theme"] = Theme;
            }

            // This is a nullable check, so an explicit false is written and turns transitions off;
            // only null leaves the key out.
            if (Transitions.HasValue)
            {
                json["transitions"] = Transitions;
            }

            return json;
        }
    }
}

/*
 * Circular gauge widget on the server side. Scalar options are nullable or string properties, and
 * GaugeArea, Scale and Colors hold nested settings that are created with the widget. Serialize
 * flattens all of them into one options dictionary. WriteInitializationScript hands that
 * dictionary to the initializer under the name "CircularGauge". WriteHtml renders the element
 * through CircularGaugeHtmlBuilder, and both writers finish by calling the base version. Only
 * options that were set reach the output.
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
    /// The CircularGauge widget: a value drawn on a circular scale, with an optional template in its centre.
    /// </summary>
    public class CircularGauge : WidgetBase
    {
        public CircularGauge(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        public string CenterTemplate { get; set; }

        public string CenterTemplateId { get; set; }

        public string Color { get; set; }

        /// <summary>
        /// Colors, GaugeArea and Scale are getter-only and created here, so callers fill them in
        /// place instead of replacing them, and they are never null in Serialize.
        /// </summary>
        public List<CircularGaugeColor> Colors { get; } = new List<CircularGaugeColor>();

        public CircularGaugeGaugeAreaSettings GaugeArea { get; } = new CircularGaugeGaugeAreaSettings();

        public double? Opacity { get; set; }

        public CircularGaugeScaleSettings Scale { get; } = new CircularGaugeScaleSettings();

        public string Theme { get; set; }

        public bool? Transitions { get; set; }

        public double? Value { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "CircularGauge", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new CircularGaugeHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of the event handlers, so options and events end up in one
            // dictionary.
            var json = new Dictionary<string, object>(Events);

            // A template id wins over an inline template; the client reads the script element.
            if (CenterTemplateId.HasValue())
            {
                // With CenterTemplateId "tpl" the handler text is jQuery('#tpl').html(). It is
                // wrapped in a ClientHandlerDescriptor, whereas the inline branch stores the
                // template as a plain string.
                json["centerTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", CenterTemplateId) };
            }
            else if (CenterTemplate.HasValue())
            {
                json["centerTemplate"] = CenterTemplate;
            }

            if (Color.HasValue())
            {
                json["color"] = Color;
            }

            if (Colors.Any())
            {
                json["colors"] = Colors.Select(color => color.ToJson());
            }

            // The nested settings are serialized first and attached only if they produced a key,
            // so an untouched GaugeArea adds no empty object.
            var gaugeArea = GaugeArea.ToJson();
            if (gaugeArea.Any())
            {
                json["gaugeArea"] = gaugeArea;
            }

            if (Opacity.HasValue)
            {
                json["opacity"] = Opacity;
            }

            // The same rule applies to the scale. Any value set deep inside it, such as a label
            // border width, bubbles up and makes the scale key appear.
            var scale = Scale.ToJson();
            if (scale.Any())
            {
                json["scale"] = scale;
            }

            if (Theme.HasValue())
            {
                json["theme"] = Theme;
            }

            if (Transitions.HasValue)
            {
                json["transitions"] = Transitions;
            }

            // The check is HasValue, so a Value of 0 is still written.
            if (Value.HasValue)
            {
                json["value"] = Value;
            }

            return json;
        }
    }
}

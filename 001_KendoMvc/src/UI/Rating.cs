/*
 * Describes a rating input and renders it twice: RatingHtmlBuilder produces the markup, and
 * WriteInitializationScript sends the result of Serialize to the initializer as "Rating".
 * Serialize copies Events into a new dictionary and adds each option only when it is set, so a
 * property set back to null simply drops out of the output. The label is a nested settings object
 * whose ToJson result is included only when non-empty.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.Infrastructure;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;

    /// <summary>
    /// A rating input: a number of items of which the value is selected.
    /// </summary>
    public class Rating : WidgetBase, IFormEditor
    {
        public Rating(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Label is created here and has a private setter, so Serialize can call ToJson on it
            // without a null check.
            Label = new RatingLabelSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public double? Value { get; set; }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public string Precision { get; set; }

        public string Selection { get; set; }

        public bool? Enabled { get; set; }

        public bool? Readonly { get; set; }

        public bool? Tooltip { get; set; }

        public string ItemTemplate { get; set; }

        public string SelectedTemplate { get; set; }

        public string HoveredTemplate { get; set; }

        public RatingLabelSettings Label { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            // HasValue tests presence, not size, so a Value of 0 is written as 0.
            if (Value.HasValue)
            {
                json["value"] = Value;
            }

            if (Min.HasValue)
            {
                json["min"] = Min;
            }

            if (Max.HasValue)
            {
                json["max"] = Max;
            }

            // Precision and Selection are passed through as strings, with no check against a set
            // of allowed names here.
            if (Precision.HasValue())
            {
                json["precision"] = Precision;
            }

            if (Selection.HasValue())
            {
                json["selection"] = Selection;
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            // Enabled and Readonly are separate flags; each is written on its own, and false
            // values are included.
            if (Readonly.HasValue)
            {
                json["readonly"] = Readonly;
            }

            if (Tooltip.HasValue)
            {
                json["tooltip"] = Tooltip;
            }

            // The three templates are copied as given; none is compiled or checked here.
            if (ItemTemplate.HasValue())
            {
                json["itemTemplate"] = ItemTemplate;
            }

            if (SelectedTemplate.HasValue())
            {
                json["selectedTemplate"] = SelectedTemplate;
            }

            if (HoveredTemplate.HasValue())
            {
                json["hoveredTemplate"] = HoveredTemplate;
            }

            var label = Label.ToJson();
            if (label.Any())
            {
                json["label"] = label;
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Rating", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new RatingHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}

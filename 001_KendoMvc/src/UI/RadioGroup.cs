/*
 * Turns a radio group's settings and items into client options and markup. Serialize copies Events
 * into a new dictionary and adds enabled, labelPosition, layout, value and items only when they
 * are set or non-empty. WriteInitializationScript hands that dictionary to the initializer under
 * "RadioGroup", and WriteHtml delegates the markup to RadioGroupHtmlBuilder.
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
    /// A group of inputs built from its items; the value names the checked item(s).
    /// </summary>
    public class RadioGroup : WidgetBase, IFormEditor
    {
        public RadioGroup(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Items starts empty and cannot be replaced from outside, so Serialize can call Any on
            // it without a null check.
            Items = new List<RadioGroupItem>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public bool? Enabled { get; set; }

        public RadioGroupLabelPosition? LabelPosition { get; set; }

        public RadioGroupLayout? Layout { get; set; }

        public string Value { get; set; }

        public List<RadioGroupItem> Items { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            var json = new Dictionary<string, object>(Events);

            if (Enabled.HasValue)
            {
                // Enabled false is written, which differs from leaving the key out.
                json["enabled"] = Enabled;
            }

            if (LabelPosition.HasValue)
            {
                // The HasValue check comes first because reading Value on an unset nullable
                // throws; unwrapping selects the non-nullable Serialize extension.
                json["labelPosition"] = LabelPosition.Value.Serialize();
            }

            if (Layout.HasValue)
            {
                json["layout"] = Layout.Value.Serialize();
            }

            if (Value.HasValue())
            {
                json["value"] = Value;
            }

            if (Items.Any())
            {
                // Select is lazy: each item's ToJson runs when the sequence is enumerated, so item
                // changes made before then are reflected.
                json["items"] = Items.Select(item => item.ToJson());
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "RadioGroup", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new RadioGroupHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}

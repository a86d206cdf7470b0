/*
 * Checkbox group widget on the server side. Serialize turns the options that were set into a
 * dictionary, starting from a copy of the registered events. WriteInitializationScript passes that
 * dictionary to the initializer under the name "CheckBoxGroup". WriteHtml renders the markup
 * through CheckBoxGroupHtmlBuilder. Both writers call the base implementation after their own
 * output.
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
    public class CheckBoxGroup : WidgetBase, IFormEditor
    {
        public CheckBoxGroup(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            Items = new List<CheckBoxGroupItem>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public bool? Enabled { get; set; }

        public CheckBoxGroupLabelPosition? LabelPosition { get; set; }

        public CheckBoxGroupLayout? Layout { get; set; }

        public string[] Value { get; set; }

        public List<CheckBoxGroupItem> Items { get; private set; }

        public override IDictionary<string, object> Serialize()
        {
            // A new dictionary is built from Events, so adding options does not change the
            // widget's event map; an option key equal to an event name replaces that entry in the
            // copy.
            var json = new Dictionary<string, object>(Events);

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (LabelPosition.HasValue)
            {
                json["labelPosition"] = LabelPosition.Value.Serialize();
            }

            if (Layout.HasValue)
            {
                json["layout"] = Layout.Value.Serialize();
            }

            // A null array is omitted, but an empty array is still written as an empty value list.
            if (Value != null)
            {
                json["value"] = Value;
            }

            // Only the constructor assigns Items, so it is not null here; with no items the key is
            // left out.
            if (Items.Any())
            {
                // Select is deferred, so each item's ToJson runs when the dictionary is enumerated
                // later, not at this point.
                json["items"] = Items.Select(item => item.ToJson());
            }

            return json;
        }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "CheckBoxGroup", Serialize()));

            base.WriteInitializationScript(writer);
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new CheckBoxGroupHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}

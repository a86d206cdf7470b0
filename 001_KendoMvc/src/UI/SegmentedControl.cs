using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Server-side model of the segmented control; renders its markup through
    /// SegmentedControlHtmlBuilder and its client settings through Serialize.
    /// </summary>
    public class SegmentedControl : WidgetBase
    {
        public SegmentedControl(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator) : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Items starts as an empty list so Serialize can call ToJson on it without a null
            // check.
            Items = new List<SegmentedControlItem>();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        /// <summary>
        /// Gets or sets the enabled of the SegmentedControl.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// Gets or sets the items of the SegmentedControl.
        /// </summary>
        public List<SegmentedControlItem> Items { get; set; }

        /// <summary>
        /// Gets or sets the selected value of the SegmentedControl.
        /// </summary>
        public string SelectedValue { get; set; }

        /// <summary>
        /// Gets or sets the size of the SegmentedControl.
        /// </summary>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Gets or sets the rounded of the SegmentedControl.
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// Gets or sets the layout mode of the SegmentedControl.
        /// </summary>
        public SegmentedButtonLayoutMode? LayoutMode { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Writes the widget's own initializer before the base class adds its part of the
            // script.
            writer.Write(Initializer.Initialize(Selector, "SegmentedControl", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Copies the event handlers first, so the option keys written below replace any event
            // with the same name.
            var settings = new Dictionary<string, object>(Events);

            if (Enabled != null)
            {
                settings["enabled"] = Enabled;
            }

            // Each item is converted to its dictionary form; an empty list leaves the "items" key
            // out entirely.
            var items = Items.ToJson();

            if (items.Any())
            {
                settings["items"] = items;
            }

            if (SelectedValue.HasValue())
            {
                settings["selectedValue"] = SelectedValue;
            }

            if (Size != null)
            {
                // Settings left unset are omitted, so the client keeps its own defaults for size,
                // rounded and layout mode.
                settings["size"] = Size?.Serialize();
            }

            if (Rounded != null)
            {
                settings["rounded"] = Rounded?.Serialize();
            }

            if (LayoutMode != null)
            {
                settings["layoutMode"] = LayoutMode?.Serialize();
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The control's markup is written before anything the base class appends.
            new SegmentedControlHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}

/*
 * Renders a StackLayout through StackLayoutHtmlBuilder as plain markup and provides no client
 * initialization script. Orientation and both alignments default to horizontal and stretch.
 * IsHorizontal and InLineStyle derive their values from the set options. WriteDeferredStyles only
 * echoes DeferredStyleString, so it writes nothing until the HTML builder has filled that string.
 */
using System.Collections.Generic;
using System.IO;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The StackLayout: a flex container laid out by CSS classes and an inline style; it has no client widget.
    /// </summary>
    public class StackLayout : WidgetBase
    {
        public StackLayout(ViewContext viewContext, IJavaScriptInitializer initializer)
            : base(viewContext, initializer)
        {
            // The widget is marked as having no client component, and no WriteInitializationScript
            // override exists here.
            HasClientComponent = false;
            Items = new List<StackLayoutContainer>();
            // Orientation and the two alignments are non-nullable with these defaults, so they are
            // never unset, unlike the nullable options of the other widgets.
            Orientation = StackLayoutOrientation.Horizontal;
            HorizontalAlign = HorizontalAlign.Stretch;
            VerticalAlign = VerticalAlign.Stretch;
        }

        public List<StackLayoutContainer> Items { get; private set; }

        /// <summary>
        /// Filled by StackLayoutHtmlBuilder when initialization is deferred and written by
        /// WriteDeferredStyles.
        /// </summary>
        public string DeferredStyleString { get; set; }

        public string Spacing { get; set; }

        public string Height { get; set; }

        public string Width { get; set; }

        public StackLayoutOrientation Orientation { get; set; }

        public HorizontalAlign HorizontalAlign { get; set; }

        public VerticalAlign VerticalAlign { get; set; }

        public bool IsHorizontal
        {
            get { return Orientation == StackLayoutOrientation.Horizontal; }
        }

        public string InLineStyle
        {
            get
            {
                // Each fragment is keyed to a flag telling whether its value is non-empty, so the
                // text is built even for unset values and ToStyleString receives both. Example:
                // Spacing = "8px" with Height unset gives "gap: 8px" paired with true and "height:
                // " paired with false.
                var style = new Dictionary<string, bool>
                {
                    { $"gap: {Spacing}", Spacing.HasValue() },
                    { $"height: {Height}", Height.HasValue() },
                    { $"width: {Width}", Width.HasValue() }
                };

                return style.ToStyleString();
            }
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // All markup comes from the builder, which is given the whole StackLayout.
            new StackLayoutHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }

        public override void WriteDeferredStyles(TextWriter writer)
        {
            writer.Write(DeferredStyleString);
        }
    }
}

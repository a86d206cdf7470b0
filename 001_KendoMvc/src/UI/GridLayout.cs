/*
 * Server-side grid layout widget that renders as plain HTML with no client component. Its width,
 * spacing, row and column lists become one CSS inline style. WriteHtml hands the widget to
 * GridLayoutHtmlBuilder, which either puts that style on the root div or, under deferred
 * initialization, adds it as data-style rules to DeferredStyleString. WriteDeferredStyles only
 * writes those rules, so it has content only after WriteHtml has run.
 */
using Kendo.Mvc.Infrastructure;
using System.Collections.Generic;
using System.IO;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Kendo.Mvc.Extensions;
using System.Linq;

namespace Kendo.Mvc.UI
{
    public class GridLayout : WidgetBase
    {
        /// <summary>
        /// Each item becomes one child div of the root, in list order.
        /// </summary>
        public List<GridLayoutItem> Items { get; set; } = new List<GridLayoutItem>();

        public List<GridLayoutRow> RowCollection { get; set; } = new List<GridLayoutRow>();

        public List<GridLayoutColumn> ColumnCollection { get; set; } = new List<GridLayoutColumn>();

        public GridLayout(ViewContext viewContext, IJavaScriptInitializer initializer) : base(viewContext, initializer, null)
        {
            HasClientComponent = false;
        }

        public string DeferredStyleString { get; set; }
        public string Width { get; set; }
        public string RowSpacing { get; set; }
        public string ColumnSpacing { get; set; }
        public HorizontalAlign HorizontalAlign { get; set; }
        public VerticalAlign VerticalAlign { get; set; }

        public string InLineStyle
        {
            get
            {
                return inlineStyle;
            }
        }

        private string inlineStyle
        {
            get
            {
                // Each candidate declaration is paired with whether it applies; the template
                // strings are built even for empty collections, but their flag is then false.
                var style = new Dictionary<string, bool>
                {
                    { $"width: {Width}", Width.HasValue() },
                    { $"row-gap: {RowSpacing}", RowSpacing.HasValue() },
                    { $"column-gap: {ColumnSpacing}", ColumnSpacing.HasValue() },
                    { GridTemplateRowsStyle, RowCollection.Count > 0 },
                    { GridTemplateColumnsStyle, ColumnCollection.Count > 0 }
                };

                return style.ToStyleString();
            }
        }

        private string GridTemplateRowsStyle
        {
            get
            {
                // Heights are joined with spaces: rows "100px" and "1fr" give "grid-template-rows:
                // 100px 1fr".
                var templateString = string.Join(" ", RowCollection.Select(r => r.Height));
                return $"grid-template-rows: {templateString}";
            }
        }

        private string GridTemplateColumnsStyle
        {
            get
            {
                var templateString = string.Join(" ", ColumnCollection.Select(r => r.Width));
                return $"grid-template-columns: {templateString}";
            }
        }

        /// <summary>
        /// The builder may append to DeferredStyleString while building, so this must run before
        /// WriteDeferredStyles.
        /// </summary>
        protected override void WriteHtml(TextWriter writer)
        {
            new GridLayoutHtmlBuilder(this).Build().WriteTo(writer);

            base.WriteHtml(writer);
        }

        public override void WriteDeferredStyles(TextWriter writer)
        {
            writer.Write(DeferredStyleString);
        }
    }
}

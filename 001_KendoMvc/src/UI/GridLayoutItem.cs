/*
 * One cell of a grid layout: HTML attributes, a content template and optional row and column
 * placement. The placement becomes grid-row and grid-column declarations exposed as InLineStyle,
 * which the HTML builder applies to the item's div.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Routing;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
    public class GridLayoutItem
    {
        public GridLayoutItem()
        {
            // Attributes and template start non-null so the builder can write to and apply them
            // without checks.
            HtmlAttributes = new RouteValueDictionary();
            Template = new HtmlTemplate();
        }

        public IDictionary<string, object> HtmlAttributes { get; set; }
        public int? Row { get; set; }
        public int? Column { get; set; }
        public int? RowSpan { get; set; }
        public int? ColumnSpan { get; set; }
        public HtmlTemplate Template {  get; set; }
        public GridLayout GridLayout { get; set; }

        public string InLineStyle
        {
            get
            {
                return inlineStyle;
            }
        }

        private string RowStyle
        {
            get
            {
                string result = string.Empty;

                if (Row.HasValue)
                    result += $"{Row}";

                // Row 2 with RowSpan 3 gives "2/ span 3"; RowSpan alone gives "/ span 3".
                if (RowSpan.HasValue)
                    result += $"/ span {RowSpan}";

                return result;
            }
        }

        private string ColumnStyle
        {
            get
            {
                string result = string.Empty;

                if (Column.HasValue)
                    result += $"{Column}";

                // Column 1 with ColumnSpan 2 gives "1/ span 2".
                if (ColumnSpan.HasValue)
                    result += $"/ span {ColumnSpan}";

                return result;
            }
        }

        private string inlineStyle
        {
            get
            {
                // A declaration is included only when its start position is set, so a span given
                // without Row or Column is left out.
                var style = new Dictionary<string, bool>
                {
                    { $"grid-row: {RowStyle}", Row.HasValue },
                    { $"grid-column: {ColumnStyle}", Column.HasValue }
                };

                return style.ToStyleString();
            }
        }
    }
}

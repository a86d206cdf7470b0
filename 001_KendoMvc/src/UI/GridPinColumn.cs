using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the pin column for a Grid component.
    /// </summary>
    /// <typeparam name="T">The type of the data items used in the component.</typeparam>
    public class GridPinColumn<T> : GridColumnBase<T> where T : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GridPinColumn{T}"/> class.
        /// </summary>
        /// <param name="grid">The grid.</param>
        public GridPinColumn(Grid<T> grid) : base(grid) { }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Base values are written first so that "pinnable" set below takes precedence over any
            // same key the base may already have written.
            base.Serialize(json);

            json["pinnable"] = true;
        }

        /// <summary>
        /// Creates the builder used to render the edit cell content.
        /// </summary>
        /// <param name="htmlHelper">The HTML helper.</param>
        protected override IGridDataCellBuilder CreateEditBuilderCore(IGridHtmlHelper htmlHelper)
        {
            // Edit mode reuses the display builder, so this column's cells render as read-only
            // content rather than editors.
            return CreateDisplayBuilderCore(htmlHelper);
        }

        /// <summary>
        /// Creates the builder used to render the insert mode cell content.
        /// </summary>
        /// <param name="htmlHelper">The HTML helper.</param>
        protected override IGridDataCellBuilder CreateInsertBuilderCore(IGridHtmlHelper htmlHelper)
        {
            // Insert mode likewise shows display content instead of an editor.
            return CreateDisplayBuilderCore(htmlHelper);
        }
    }
}

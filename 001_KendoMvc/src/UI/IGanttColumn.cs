#nullable enable
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a column for the Gantt
    /// </summary>
    public interface IGanttColumn
    {
        /// <summary>
        /// Gets or sets the member name which will be displayed within the column cells.
        /// </summary>
        string? Member { get; set; }

        /// <summary>
        /// Gets or sets the format string (e.g. {0:C}) which will be applied to the text within the data cells of this column.
        /// </summary>
        string? Format { get; set; }

        /// <summary>
        /// Gets or sets the title which will be displayed within the column header.
        /// </summary>
        string? Title { get; set; }

        /// <summary>
        /// Gets or sets the width in pixels of the column.
        /// </summary>
        int? Width { get; set; }

        /// <summary>
        /// Indicates whether the column can be edited.
        /// </summary>
        bool? Editable { get; set; }

        /// <summary>
        /// Gets or sets the reference to a JavaScript function which initializes the editing widget.
        /// </summary>
        ClientHandlerDescriptor? Editor { get; set; }

#nullable disable
        /// <summary>
        /// Gets or sets the column sorting configuration.
        /// </summary>
        GanttColumnSortableSettings Sortable { get; set; }
#nullable enable
        /// <summary>
        /// Gets or sets additional HTML attributes which will be rendered within the data cells of the column.
        /// </summary>
        IDictionary<string, object>? HtmlAttributes { get; set; }

        /// <summary>
        /// Indicates whether the column is the expandable column.
        /// </summary>
        bool? Expandable { get; set; }

        /// <summary>
        /// Gets or sets the column filtering configuration.
        /// </summary>
        GanttColumnFilterableSettings Filterable { get; set; }

        /// <summary>
        /// Gets or sets additional HTML attributes which will be rendered within the header cell of the column.
        /// </summary>
        IDictionary<string, object>? HeaderAttributes { get; set; }

        /// <summary>
        /// Gets or sets the template which will render the column header.
        /// </summary>
        string? HeaderTemplate { get; set; }

        /// <summary>
        /// Gets or sets the HTML element id reference to the template which will render the column header.
        /// </summary>
        string? HeaderTemplateId { get; set; }

        /// <summary>
        /// Gets or sets the name of the JavaScript function which will render the column header.
        /// </summary>
        string? HeaderTemplateHandler { get; set; }

        /// <summary>
        /// Indicates whether the column is hidden.
        /// </summary>
        bool? Hidden { get; set; }

        /// <summary>
        /// Indicates whether the column menu is enabled.
        /// </summary>
        bool? Menu { get; set; }

        /// <summary>
        /// Gets or sets the minimum column screen width at which the column will be displayed.
        /// </summary>
        double? MinScreenWidth { get; set; }

        /// <summary>
        /// Gets or sets the template which will render the cells for this column.
        /// </summary>
        string? Template { get; set; }

        /// <summary>
        /// Gets or sets the HTML element id reference to the template which will render the cells for this column.
        /// </summary>
        string? TemplateId { get; set; }

        /// <summary>
        /// Gets or sets the name of the JavaScript function which will render the cells for this column.
        /// </summary>
        string? TemplateHandler { get; set; }

        /// <summary>
        /// Indicates whether the column can be dragged.
        /// </summary>
        bool? Draggable { get; set; }
    }
}

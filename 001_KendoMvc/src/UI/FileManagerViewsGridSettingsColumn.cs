/*
 * Describes one column of the file manager grid as a map of its optional settings. Strings and
 * nullable values go in under their own keys when set. The cell template and the header template
 * are each picked from three alternative sources, and at most one of each is written.
 */
using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A column of the file manager grid view; only the options that are set are written.
    /// </summary>
    public class FileManagerViewsGridSettingsColumn : JsonObject
    {
        public string Field { get; set; }

        public string Title { get; set; }

        public double? Width { get; set; }

        public bool? Encoded { get; set; }

        public bool? Sortable { get; set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public string HeaderTemplate { get; set; }

        public string HeaderTemplateId { get; set; }

        public string HeaderTemplateHandler { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Field.HasValue())
            {
                json["field"] = Field;
            }

            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            // Width, Encoded and Sortable are written whenever they have a value, so 0 or false is
            // kept and only null is left out.
            if (Width.HasValue)
            {
                json["width"] = Width;
            }

            if (Encoded.HasValue)
            {
                json["encoded"] = Encoded;
            }

            if (Sortable.HasValue)
            {
                json["sortable"] = Sortable;
            }

            // The first of the template id, the template and the template handler that is set.
            if (TemplateId.HasValue())
            {
                // The id goes into a client expression that reads the HTML of the element with
                // that id, so TemplateId "fileTmpl" gives the handler name
                // jQuery('#fileTmpl').html(). While the id is set, Template and TemplateHandler
                // are ignored even if they hold values.
                json["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (Template.HasValue())
            {
                json["template"] = Template;
            }
            else if (TemplateHandler.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }

            // The first of the template id, the template and the template handler that is set.
            if (HeaderTemplateId.HasValue())
            {
                // This choice is made apart from the cell template, so a column can take its cell
                // template from an id and its header from a literal string.
                json["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", HeaderTemplateId) };
            }
            else if (HeaderTemplate.HasValue())
            {
                json["headerTemplate"] = HeaderTemplate;
            }
            else if (HeaderTemplateHandler.HasValue())
            {
                json["headerTemplate"] = new ClientHandlerDescriptor { HandlerName = HeaderTemplateHandler };
            }
        }
    }
}

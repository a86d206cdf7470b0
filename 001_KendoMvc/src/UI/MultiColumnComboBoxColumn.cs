/*
 * Describes one column of a multi-column combo box for the client. Serialize writes the field,
 * title, template, header template and width each only when its string has a value, so a column
 * with nothing set gives an empty object. Width is kept as a string, so a value such as "120px"
 * passes through unchanged.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A column of a multi-column combo box: the field it shows, its title, templates and width.
    /// </summary>
    public class MultiColumnComboBoxColumn : JsonObject
    {
        public string Field { get; set; }

        public string Title { get; set; }

        public string Template { get; set; }

        public string HeaderTemplate { get; set; }

        public string Width { get; set; }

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

            if (Template.HasValue())
            {
                json["template"] = Template;
            }

            if (HeaderTemplate.HasValue())
            {
                json["headerTemplate"] = HeaderTemplate;
            }

            if (Width.HasValue())
            {
                json["width"] = Width;
            }
        }
    }
}

namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The checkboxes of a drop-down tree: on/off, checking of children, the name of the posted
    /// field and the checkbox template. Only switched on, it serializes as true.
    /// </summary>
    public class DropDownTreeCheckboxesSettings
    {
        public bool? Enabled { get; set; }

        public bool? CheckChildren { get; set; }

        public string Name { get; set; }

        public object Template { get; set; }

        public string TemplateHandler { get; set; }

        public object Serialize()
        {
            var json = new Dictionary<string, object>();

            if (CheckChildren.HasValue)
            {
                json["checkChildren"] = CheckChildren;
            }

            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (TemplateHandler.HasValue())
            {
                json["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (Template != null)
            {
                json["template"] = Template;
            }

            if (json.Count == 0)
            {
                return Enabled == true ? (object)true : null;
            }

            return json;
        }
    }
}

/*
 * Each <field> tag adds itself to the enclosing model tag's Fields list, and that model later
 * calls Serialize on it to build the client settings object for the field. The field's name is not
 * in this object; it becomes the object's key in the model's fields map.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// One field of a data source's model: its name, client type (string, number, boolean, date),
    /// whether it can be edited, the value new items get, the member it is read from.
    /// </summary>
    [HtmlTargetElement("field", ParentTag = "fields", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DataSourceSchemaModelFieldTagHelper : TagHelperChildBase
    {
        public string Name { get; set; }

        public string Type { get; set; }

        public bool? Editable { get; set; }

        public bool? Nullable { get; set; }

        public object DefaultValue { get; set; }

        public string From { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Finds the model through the context items under its type. With no model registered
            // there, the field is dropped without error.
            if (context.Items.TryGetValue(typeof(DataSourceSchemaModelSettingsTagHelper), out var parent))
            {
                ((DataSourceSchemaModelSettingsTagHelper)parent).Fields.Add(this);
            }
        }

        internal Dictionary<string, object> Serialize()
        {
            // Only set values become keys. Name="Price", Type="number", Editable=false gives
            // {type: "number", editable: false}, and a field with just a name gives an empty
            // object.
            var settings = new Dictionary<string, object>();

            if (!string.IsNullOrEmpty(Type))
            {
                settings["type"] = Type;
            }

            if (Editable.HasValue)
            {
                settings["editable"] = Editable.Value;
            }

            if (Nullable.HasValue)
            {
                settings["nullable"] = Nullable.Value;
            }

            if (DefaultValue != null)
            {
                settings["defaultValue"] = DefaultValue;
            }

            if (!string.IsNullOrEmpty(From))
            {
                settings["from"] = From;
            }

            return settings;
        }
    }
}

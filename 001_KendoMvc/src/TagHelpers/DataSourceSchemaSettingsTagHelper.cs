/*
 * The <schema> tag, inside either data source tag, stores itself as the data source's Schema,
 * which serializes it. Its string attributes become same-named keys, Parse becomes a client
 * handler, and the model tag it holds is serialized as a nested object.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Where the client finds the parts of the server's answer, and the model of the items
    /// (a &lt;model&gt; child).
    /// </summary>
    [HtmlTargetElement("schema", ParentTag = "kendo-datasource", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("schema", ParentTag = "datasource", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DataSourceSchemaSettingsTagHelper : TagHelperChildBase
    {
        public DataSourceSchemaSettingsTagHelper()
        {
        }

        public string Type { get; set; }

        public string Data { get; set; }

        public string Total { get; set; }

        public string Errors { get; set; }

        public string Aggregates { get; set; }

        public string Groups { get; set; }

        /// <summary>
        /// The name of the client function that prepares the raw answer.
        /// </summary>
        public string Parse { get; set; }

        [HtmlAttributeNotBound]
        public DataSourceSchemaModelSettingsTagHelper SchemaModel { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type parentTagHelperType = typeof(DataSourceTagHelper);

            // The data source tag puts itself in the context items under the DataSourceTagHelper
            // type in its Init, and derived data sources do so too, so this lookup also finds
            // them. Without one the schema is ignored.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                (context.Items[parentTagHelperType] as DataSourceTagHelper).Schema = this;
            }
        }

        /// <summary>
        /// Virtual, so derived schema tags can add their own keys. The data source leaves the
        /// schema out when the result is empty.
        /// </summary>
        internal virtual Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            Write(settings, "type", Type);
            Write(settings, "data", Data);
            Write(settings, "total", Total);
            Write(settings, "errors", Errors);
            Write(settings, "aggregates", Aggregates);
            Write(settings, "groups", Groups);

            if (!string.IsNullOrEmpty(Parse))
            {
                // Unlike the other strings, the name goes through CreateHandler rather than being
                // stored as text.
                settings["parse"] = CreateHandler(Parse);
            }

            if (SchemaModel != null)
            {
                var model = SchemaModel.Serialize();
                // A model tag with no id and no fields serializes to an empty dictionary and adds
                // no model key.
                if (model.Count > 0)
                {
                    settings["model"] = model;
                }
            }

            return settings;
        }

        private static void Write(IDictionary<string, object> settings, string key, string value)
        {
            // Null and empty strings are both skipped, so type="" writes nothing.
            if (!string.IsNullOrEmpty(value))
            {
                settings[key] = value;
            }
        }
    }
}

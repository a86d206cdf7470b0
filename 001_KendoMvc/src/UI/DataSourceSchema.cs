/*
 * Writes the schema's client options, each only when it has content. The string options are
 * written only when non-empty, parse only when its handler has a value, and model only when its
 * own JSON has at least one key. An empty schema yields an empty dictionary, which
 * DataSource.Serialize then leaves out entirely.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Where the client finds the parts of a server answer (the names of the data, total, errors,
    /// aggregates and groups), and the model of the items.
    /// </summary>
    public class DataSourceSchema : JsonObject
    {
        public string Type { get; set; }

        public string Data { get; set; }

        public string Total { get; set; }

        public string Errors { get; set; }

        public string Aggregates { get; set; }

        public string Groups { get; set; }

        public ClientHandlerDescriptor Parse { get; set; }

        public ModelDescriptor Model { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            Write(json, "type", Type);
            Write(json, "data", Data);
            Write(json, "total", Total);
            Write(json, "errors", Errors);
            Write(json, "aggregates", Aggregates);
            Write(json, "groups", Groups);

            if (Parse != null && Parse.HasValue())
            {
                json["parse"] = Parse;
            }

            // Model is null until DataSource.ModelType sets it. A model whose JSON comes back
            // empty is dropped just like a missing one.
            if (Model != null)
            {
                var model = Model.ToJson();
                if (model.Count > 0)
                {
                    json["model"] = model;
                }
            }
        }

        private static void Write(IDictionary<string, object> json, string key, string value)
        {
            // Null and "" are both omitted, so an empty name never overrides the client's default
            // field.
            if (!string.IsNullOrEmpty(value))
            {
                json[key] = value;
            }
        }
    }
}

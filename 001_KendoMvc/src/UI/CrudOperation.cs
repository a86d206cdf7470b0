namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// One remote operation of a transport (read, create, update, destroy): where and how the
    /// client sends its request, and the handler that adds data to it.
    /// </summary>
    public class CrudOperation : JsonObject
    {
        public CrudOperation()
        {
            Data = new ClientHandlerDescriptor();
        }

        public string Url { get; set; }

        /// <summary>
        /// The HTTP method; empty leaves the client's default.
        /// </summary>
        public string Type { get; set; }

        public string DataType { get; set; }

        public string ContentType { get; set; }

        public bool? Cache { get; set; }

        public ClientHandlerDescriptor Data { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (!string.IsNullOrEmpty(Url))
            {
                json["url"] = Url;
            }

            if (!string.IsNullOrEmpty(Type))
            {
                json["type"] = Type;
            }

            if (!string.IsNullOrEmpty(DataType))
            {
                json["dataType"] = DataType;
            }

            if (!string.IsNullOrEmpty(ContentType))
            {
                json["contentType"] = ContentType;
            }

            if (Cache.HasValue)
            {
                json["cache"] = Cache.Value;
            }

            if (Data.HasValue())
            {
                json["data"] = Data;
            }
        }
    }
}

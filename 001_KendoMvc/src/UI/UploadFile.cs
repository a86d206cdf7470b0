namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A file already uploaded that the upload lists initially: its name, extension and size in bytes.
    /// </summary>
    public class UploadFile : JsonObject
    {
        public string Name { get; set; }

        public string Extension { get; set; }

        public long? Size { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Extension.HasValue())
            {
                json["extension"] = Extension;
            }

            if (Size != null)
            {
                json["size"] = Size;
            }
        }
    }
}

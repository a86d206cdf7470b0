using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Newtonsoft.Json;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents a file attached to a Chat message.
    /// </summary>
    public class ChatFile : UploadFile
    {
        /// <summary>
        /// Gets or sets an explicit download URL or blob URL for the file.
        /// </summary>
        public string Url
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets an explicit MIME type for the file.
        /// </summary>
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// Serializes the instance into a new settings dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            // Base fields go in first, so url and type written afterwards win over any same key.
            base.Serialize(settings);

            // Without a value the key is left out entirely rather than sent empty.
            if (Url.HasValue())
            {
                // The indexer replaces an existing entry instead of throwing like Add.
                settings["url"] = Url;
            }

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            return settings;
        }
    }
}

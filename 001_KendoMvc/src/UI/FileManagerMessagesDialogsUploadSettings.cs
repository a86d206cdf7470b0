using System.Collections.Generic;
using System.Linq;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Texts of the upload dialog; only the texts that are set are written.
    /// </summary>
    public class FileManagerMessagesDialogsUploadSettings : JsonObject
    {
        public string Title { get; set; }

        public string Clear { get; set; }

        public string Done { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Title.HasValue())
            {
                json["title"] = Title;
            }

            if (Clear.HasValue())
            {
                json["clear"] = Clear;
            }

            if (Done.HasValue())
            {
                json["done"] = Done;
            }
        }
    }
}

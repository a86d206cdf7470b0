/*
 * Holds copy options for serialization: Enabled starts out false, and only the delimiter is ever
 * written to the JSON.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    public class AllowCopySettings: JsonObject
    {
        public AllowCopySettings()
        {
            Enabled = false;
        }

        public bool Enabled { get; set; }
        public string Delimeter { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // A tab is left out of the output; any other value, including null, is written under
            // the delimeter key.
            if (Delimeter != "\t")
            {
                json["delimeter"] = Delimeter;
            }
        }
    }
}

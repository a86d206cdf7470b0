/*
 * Describes one menu button of a default connection edit tool and writes its set values into the
 * dictionary that JsonObject passes to Serialize.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A menu button of a default connection edit tool; only what is set is written.
    /// </summary>
    public class DiagramConnectionDefaultsEditableSettingsToolMenuButton : JsonObject
    {
        public string Id { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public string Url { get; set; }

        public bool? Enable { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Id.HasValue())
            {
                json["id"] = Id;
            }
            if (Text.HasValue())
            {
                json["text"] = Text;
            }
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }
            if (Url.HasValue())
            {
                json["url"] = Url;
            }
            // Enable false is written as false, since the test is only whether a value was given;
            // a missing Enable leaves the key out.
            if (Enable.HasValue)
            {
                json["enable"] = Enable;
            }
        }
    }
}

/*
 * Holds the button's message texts; Serialize copies only those with a value into the JSON under
 * camelCase keys, so an object with nothing set yields an empty result and SpeechToTextButton then
 * omits its messages option.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SpeechToTextButtonMessagesSettings : JsonObject
    {
        public string Unsupported { get; set; }
        public string NotInitialized { get; set; }
        public string Start { get; set; }
        public string Stop { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Unsupported.HasValue())
            {
                json["unsupported"] = Unsupported;
            }

            if (NotInitialized.HasValue())
            {
                json["notInitialized"] = NotInitialized;
            }

            if (Start.HasValue())
            {
                json["start"] = Start;
            }

            if (Stop.HasValue())
            {
                json["stop"] = Stop;
            }
        }
    }
}

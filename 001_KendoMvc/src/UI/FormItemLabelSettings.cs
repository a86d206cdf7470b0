namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The label of a form item: its text, whether it marks the field optional and whether it is encoded.
    /// </summary>
    public class FormItemLabelSettings : JsonObject
    {
        public string Text { get; set; }

        public bool? Optional { get; set; }

        public bool? Encoded { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Optional.HasValue)
            {
                json["optional"] = Optional;
            }

            if (Encoded.HasValue)
            {
                json["encoded"] = Encoded;
            }
        }
    }
}

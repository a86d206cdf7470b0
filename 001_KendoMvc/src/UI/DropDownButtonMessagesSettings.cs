/*
 * Holds the DropDownButton's messages. Serialize writes labelSuffix only when LabelSuffix has a
 * value, so an unset object yields an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The messages of the DropDownButton.
    /// </summary>
    public class DropDownButtonMessagesSettings : JsonObject
    {
        public string LabelSuffix { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (LabelSuffix.HasValue())
            {
                json["labelSuffix"] = LabelSuffix;
            }
        }
    }
}

/*
 * Holds the DropDownButton's popup settings. Serialize writes appendTo only when AppendTo has a
 * value, so the button omits "popup" while it is unset.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The popup settings of the DropDownButton.
    /// </summary>
    public class DropDownButtonPopupSettings : JsonObject
    {
        public string AppendTo { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (AppendTo.HasValue())
            {
                json["appendTo"] = AppendTo;
            }
        }
    }
}

using System.Collections.Generic;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Specifies the flex settings of the ListView component.
    /// </summary>
    public class ListViewFlexSettings : JsonObject
    {
        public ListViewFlexSettings()
        {
        }

        /// <summary>
        /// The flex layout direction.
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// Sets the flex-wrap CSS property of the container element.
        /// </summary>
        public string Wrap { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Only non-empty values are written, so unset options are left out of the client
            // options and the client defaults apply.
            if (Direction.HasValue())
            {
                json["direction"] = Direction;
            }

            if (Wrap.HasValue())
            {
                json["wrap"] = Wrap;
            }
        }
    }
}

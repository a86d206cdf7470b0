/*
 * Holds the Citation's two source-navigation action texts. Serialize writes each under its
 * camel-case key only when HasValue is true for it, so an unset text leaves its key out entirely.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Represents the messages of the Citation.
    /// </summary>
    public class CitationMessagesSettings : JsonObject
    {
        public CitationMessagesSettings()
        {
        }

        public string PreviousSourceAction { get; set; }

        public string NextSourceAction { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (PreviousSourceAction.HasValue())
            {
                json["previousSourceAction"] = PreviousSourceAction;
            }

            if (NextSourceAction.HasValue())
            {
                json["nextSourceAction"] = NextSourceAction;
            }
        }
    }
}

/*
 * Holds the texts of the property grid's command buttons. Each text is written under its
 * lower-case key only when it has a value. PropertyGridMessagesSettings nests the result under
 * "commands" and leaves that key out when no text is set.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The texts of the property grid's commands. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridMessagesCommandsSettings : JsonObject
    {
        public string Details { get; set; }

        public string Excel { get; set; }

        public string Group { get; set; }

        public string Pdf { get; set; }

        public string Search { get; set; }

        public string Sort { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // Each text is independent of the others. For example, setting only Search and Sort
            // gives {"search": ..., "sort": ...}.
            if (Details.HasValue())
            {
                json["details"] = Details;
            }

            if (Excel.HasValue())
            {
                json["excel"] = Excel;
            }

            if (Group.HasValue())
            {
                json["group"] = Group;
            }

            if (Pdf.HasValue())
            {
                json["pdf"] = Pdf;
            }

            if (Search.HasValue())
            {
                json["search"] = Search;
            }

            if (Sort.HasValue())
            {
                json["sort"] = Sort;
            }
        }
    }
}

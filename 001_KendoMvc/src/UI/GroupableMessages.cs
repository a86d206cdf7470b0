namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Resources;

    /// <summary>
    /// Holds the group panel's empty message, starting from the localized resource. The message is
    /// serialized only when it differs from the built-in English text.
    /// </summary>
    public class GroupableMessages : JsonObject
    {
        private const string DefaultEmpty = "Drag a column header and drop it here to group by that column";

        public GroupableMessages()
        {
            Empty = Messages.Group_Empty;
        }

        public string Empty { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // The comparison is against the constant, not the resource, so a localized value that
            // differs from it is written.
            if (Empty != DefaultEmpty)
            {
                json["empty"] = Empty;
            }
        }
    }
}

namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The label of a drop-down tree: its text and whether it floats.
    /// </summary>
    public class DropDownTreeLabelSettings : JsonObject
    {
        public string Content { get; set; }

        public bool? Floating { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Content.HasValue())
            {
                json["content"] = Content;
            }

            if (Floating.HasValue)
            {
                json["floating"] = Floating;
            }
        }
    }
}

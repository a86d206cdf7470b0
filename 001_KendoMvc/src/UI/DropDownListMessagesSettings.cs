/*
 * Holds a drop-down list's messages. Serialize writes noData only when NoData has a value, so an
 * unset object serializes to an empty dictionary.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The messages of a drop-down list.
    /// </summary>
    public class DropDownListMessagesSettings : JsonObject
    {
        public string NoData { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (NoData.HasValue())
            {
                json["noData"] = NoData;
            }
        }
    }
}

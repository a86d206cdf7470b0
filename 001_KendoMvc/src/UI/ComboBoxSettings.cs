/*
 * Holds option values for several widget settings and turns each into a dictionary of camel-cased
 * keys meant for client-side JSON. Three classes override Serialize to fill a dictionary handed in
 * by the JsonObject base, while the popup class builds and returns its own. Each option is added
 * only when it is set, so unset options produce no key.
 */
using Kendo.Mvc.Extensions;
using System;
using System.Collections.Generic;
using System.Web;

namespace Kendo.Mvc.UI
{
    public class DropDownButtonItemIconSettings : JsonObject
    {
        public DropDownButtonItemIconSettings()
        {

        }

        public string Name { get; set; }

        public Nullable<IconVariant> Variant { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {

            // The name is added only when HasValue() holds for it, so an unset name adds no key.
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Variant != null)
            {
                // Added only for a non-null Variant; the enum value goes through its Serialize
                // extension before it is stored.
                json["variant"] = Variant.HasValue ? Variant.Value.Serialize() : null;
            }
        }
    }

    public class LabelSettings : JsonObject
    {
        public LabelSettings()
        {

        }

        public string Content { get; set; }

        public Nullable<bool> Floating { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Content.HasValue())
            {
                json["content"] = Content;
            }

            if (Floating.HasValue)
            {
                // Because HasValue was checked, false is written explicitly rather than left out.
                json["floating"] = Floating;
            }
        }
    }

    public class MessagesSettings : JsonObject
    {
        public MessagesSettings()
        {

        }

        public string Clear { get; set; }

        public string NoData { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Clear.HasValue())
            {
                json["clear"] = Clear;
            }

            if (NoData.HasValue())
            {
                json["noData"] = NoData;
            }
        }
    }

    public class PopupSettings
    {
        public string AppendTo { get; set; }

        public string Origin { get; set; }

        public string Position { get; set; }

        /// <summary>
        /// Returns a new dictionary on each call, empty when all three strings are null or empty;
        /// emptiness is tested with String.IsNullOrEmpty here.
        /// </summary>
        public IDictionary<string, object> SeriailzeOptions()
        {
            var result = new Dictionary<string, object>();

            if (!String.IsNullOrEmpty(AppendTo))
            {
                result["appendTo"] = AppendTo;
            }

            if (!String.IsNullOrEmpty(Origin))
            {
                result["origin"] = Origin;
            }

            if (!String.IsNullOrEmpty(Position))
            {
                result["position"] = Position;
            }

            return result;
        }
    }
}

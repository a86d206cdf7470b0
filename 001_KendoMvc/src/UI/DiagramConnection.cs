/*
 * Turns one inline diagram connection into the dictionary the client reads, adding each option
 * only when it holds something: strings must pass HasValue, and dictionaries must be non-null and
 * non-empty. Content is merged from its builder dictionary and ContentText. The end cap comes from
 * either a name or a settings dictionary, never both.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A connection given inline to the diagram: from one shape (or point) to another.
    /// </summary>
    public class DiagramConnection : JsonObject
    {
        public DiagramConnection()
        {
            // Created here and never replaced, as the setter is private, so Serialize can call
            // Points.Any() without a null check; callers add points to this list.
            Points = new List<DiagramConnectionPoint>();
        }

        public string From { get; set; }

        public string To { get; set; }

        public string FromConnector { get; set; }

        public string ToConnector { get; set; }

        public string Type { get; set; }

        public string ContentText { get; set; }

        public string StartCap { get; set; }

        public string EndCap { get; set; }

        public List<DiagramConnectionPoint> Points { get; private set; }

        /// <summary>
        /// The editing options as the connection's Editable builder wrote them.
        /// </summary>
        public IDictionary<string, object> Editable { get; set; }

        /// <summary>
        /// The end cap as its builder wrote it; written when no end cap name is set.
        /// </summary>
        public IDictionary<string, object> EndCapSettings { get; set; }

        public IDictionary<string, object> Accessibility { get; set; }

        public IDictionary<string, object> Hover { get; set; }

        /// <summary>
        /// The content as its builder wrote it; Content(text) adds its text.
        /// </summary>
        public IDictionary<string, object> ContentSettings { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (From.HasValue())
            {
                json["from"] = From;
            }
            if (To.HasValue())
            {
                json["to"] = To;
            }
            if (FromConnector.HasValue())
            {
                json["fromConnector"] = FromConnector;
            }
            if (ToConnector.HasValue())
            {
                json["toConnector"] = ToConnector;
            }
            if (Type.HasValue())
            {
                json["type"] = Type;
            }
            // The entries are copied, so adding "text" leaves ContentSettings unchanged. With
            // ContentSettings {color: red} and ContentText "A" the result is {color: red, text:
            // A}, and ContentText replaces any "text" the builder set.
            var content = new Dictionary<string, object>(ContentSettings ?? new Dictionary<string, object>());
            if (ContentText.HasValue())
            {
                content["text"] = ContentText;
            }
            if (content.Any())
            {
                json["content"] = content;
            }
            if (StartCap.HasValue())
            {
                json["startCap"] = StartCap;
            }
            if (EndCap.HasValue())
            {
                json["endCap"] = EndCap;
            }
            if (Points.Any())
            {
                json["points"] = Points.ToJson();
            }
            // A named end cap written above wins: the settings dictionary is used only when EndCap
            // has no value, so the key is set at most once.
            if (!EndCap.HasValue() && EndCapSettings != null && EndCapSettings.Any())
            {
                json["endCap"] = EndCapSettings;
            }
            // Hover, Accessibility and Editable go out as the same dictionary objects, not copies.
            if (Hover != null && Hover.Any())
            {
                json["hover"] = Hover;
            }
            if (Accessibility != null && Accessibility.Any())
            {
                json["accessibility"] = Accessibility;
            }
            if (Editable != null && Editable.Any())
            {
                json["editable"] = Editable;
            }
        }
    }
}

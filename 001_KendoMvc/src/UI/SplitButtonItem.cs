/*
 * Describes one entry in a SplitButton's item list and turns it into the JSON object the client
 * receives for that entry. Serialize fills the given dictionary with one key per property that is
 * set. Unset options are therefore absent from the object rather than present as null. The parent
 * SplitButton serializes each item in list order.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// One item of the SplitButton's popup.
    /// </summary>
    public class SplitButtonItem : JsonObject
    {
        public SplitButtonItem()
        {
            // HtmlAttributes has a public setter but must stay non-null, because Serialize calls
            // Any() on it. The icon settings and both handlers likewise start as empty objects
            // rather than null.
            IconSettings = new SplitButtonItemIconSettings();
            Click = new ClientHandlerDescriptor();
            Data = new ClientHandlerDescriptor();
            HtmlAttributes = new Dictionary<string, object>();
        }

        public string Id { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        public string Icon { get; set; }

        public SplitButtonItemIconSettings IconSettings { get; private set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClass { get; set; }

        public bool? Enabled { get; set; }

        public bool? Hidden { get; set; }

        public ClientHandlerDescriptor Click { get; set; }

        public ClientHandlerDescriptor Data { get; set; }

        public IDictionary<string, object> HtmlAttributes { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Id.HasValue())
            {
                json["id"] = Id;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (Url.HasValue())
            {
                json["url"] = Url;
            }

            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            }

            // When the icon settings produce any keys, they overwrite the Icon string under the
            // same icon key. This is the reverse of SplitButton, where the string wins. Example:
            // Icon = "edit" with filled IconSettings sends the settings object.
            var iconSettingsJson = IconSettings.ToJson();
            if (iconSettingsJson.Count > 0)
            {
                json["icon"] = iconSettingsJson;
            }

            if (ImageUrl.HasValue())
            {
                json["imageUrl"] = ImageUrl;
            }

            if (SpriteCssClass.HasValue())
            {
                json["spriteCssClass"] = SpriteCssClass;
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (Hidden.HasValue)
            {
                json["hidden"] = Hidden;
            }

            // Click and Data are sent as handler descriptors only when HasValue reports them set.
            if (Click.HasValue())
            {
                json["click"] = Click;
            }

            if (Data.HasValue())
            {
                json["data"] = Data;
            }

            if (HtmlAttributes.Any())
            {
                // The HTML attributes are sent to the client under the key attributes, not
                // htmlAttributes.
                json["attributes"] = HtmlAttributes;
            }
        }
    }
}

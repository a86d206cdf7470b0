namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Routing;
    using Extensions;

    /// <summary>
    /// Represents a ButtonGroup item.
    /// </summary>
    public class ButtonGroupItem : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonGroupItem"/> class.
        /// </summary>
        public ButtonGroupItem()
        {
            // RouteValueDictionary compares keys case-insensitively, so "Class" and "class" land
            // in the same entry.
            HtmlAttributes = new RouteValueDictionary();

            Badge = new ButtonGroupItemBadge();
        }

        /// <summary>
        /// Specifies the HTML attributes that will be rendered.
        /// </summary>
        public IDictionary<string, object> HtmlAttributes { get; private set; }

        /// <summary>
        /// Store the icon class for the button's icon.
        /// </summary>
        public string Icon { get; set; }

        /// <summary>
        /// The name and variant of the button's icon; used when no Icon class is set.
        /// </summary>
        public ButtonGroupItemIconSettings IconSettings { get; } = new ButtonGroupItemIconSettings();

        /// <summary>
        /// Store the icon class for the button's second icon (icon after button text).
        /// </summary>
        public string EndIcon { get; set; }

        /// <summary>
        /// Store the additional CSS class that would be applied to the button's icon.
        /// </summary>
        public string IconClass { get; set; }

        /// <summary>
        /// If set to false, and encoding is enabled for the page, the text of the button will not be HTML-encoded.
        /// </summary>
        public bool? Encoded { get; set; }

        /// <summary>
        /// This option allows you to initially disable the button.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// This option allows you to initially mark the button as selected.
        /// </summary>
        public bool? Selected { get; set; }

        /// <summary>
        /// Store the label of the button.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Defines the badge rendered inside the button.
        /// </summary>
        public ButtonGroupItemBadge Badge { get; set; }

        /// <summary>
        /// Serializes the settings of the item.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {           
            if (Icon.HasValue())
            {
                json["icon"] = Icon;
            } 
            else if (IconSettings.ToJson().Count > 0)
            {
                json["icon"] = IconSettings.ToJson();
            }

            if (EndIcon.HasValue())
            {
                json["endIcon"] = EndIcon;
            } 

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            if (HtmlAttributes.Any())
            {
                var attributes = new Dictionary<string, object>();
                var hasAntiXss = false; // ASP.NET Core has no replaceable AntiXss HttpEncoder

                HtmlAttributes.Each((KeyValuePair<string, object> attr) =>
                {
                    // Both values and keys are HTML-attribute-encoded before they go into the
                    // client configuration.
                    var value = System.Web.HttpUtility.HtmlAttributeEncode(attr.Value.ToString());

                    if (hasAntiXss)
                    {
                        // Undoes the AntiXss encoding of spaces, e.g. "btn&#32;primary" back to
                        // "btn primary", so multi-word values such as class lists stay
                        // space-separated.
                        value = value.Replace("&#32;", " ");
                    }

                    attributes[System.Web.HttpUtility.HtmlAttributeEncode(attr.Key)] = value; 
                });

                json["attributes"] = attributes;
            }

            if (IconClass.HasValue())
            {
                json["iconClass"] = IconClass;
            }

            if (Encoded.HasValue)
            {
               // Only false is sent. True matches the documented default and is left out.
               if (false == Encoded.Value)
               {
                   json["encoded"] = Encoded;
               }
            }

            if (Enabled.HasValue)
            {
                json["enabled"] = Enabled;
            }

            if (Selected.HasValue)
            {
                json["selected"] = Selected;
            }

            // A badge with settings is sent as an object. With no settings, a set Enabled flag
            // alone is sent as a plain boolean. Otherwise no badge key is written.
            var badgeSettings = this.Badge.SerializeSettings();
            if (badgeSettings.Any())
            {
                json["badge"] = badgeSettings;
            }
            else if (this.Badge.Enabled != null)
            {
                json["badge"] = this.Badge.Enabled;
            }
        }

    }
}

namespace Kendo.Mvc.UI
{
    using Extensions;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents nested item of the Breadcrumb.
    /// </summary>
    public class BreadcrumbItem : JsonObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BreadcrumbItem"/> class.
        /// </summary>
        public BreadcrumbItem()
        {
            // Created up front so Serialize can call ToJson on a new item without a null check.
            IconSettings = new BreadcrumbItemIconSettings();
        }

        /// <summary>
        /// Specifies if the text of the item should be HTML encoded.
        /// </summary>
        /// <remarks>Default value: true</remarks>
        public bool? Encoded { get; set; }

        /// <summary>
        /// Specifies the URL of the item.
        /// </summary>
        public string Href { get; set; }

        /// <summary>
        /// Specifies the text of the item.
        /// </summary>
        /// <remarks>Valid only for the normal (non-root) items.</remarks>
        public string Text { get; set; }

        /// <summary>
        /// Represents the settings of the Breadcrumb item icon.
        /// </summary>
        public BreadcrumbItemIconSettings IconSettings { get; set; }

        /// <summary>
        /// Specifies the icon of the item.
        /// </summary>
        /// <remarks>Valid only for the root items.</remarks>
        public string Icon { get; set; }

        /// <summary>
        /// Specifies the CSS class of the item that would be applied to the <LI> tag of the item.
        /// </summary>
        public string ItemClass { get; set; }

        /// <summary>
        /// Specifies the CSS class of the item that would be applied to the <A> tag of the item.
        /// </summary>
        public string LinkClass { get; set; }

        /// <summary>
        /// Specifies an additional CSS class of the item.
        /// </summary>
        public string IconClass { get; set; }

        /// <summary>
        /// Specifies whether to show the icon of the item.
        /// </summary>
        /// <remarks>Valid only for the root items - that is,
        /// if you set 'showIcon:false' for a root item,
        /// this root item will not display an icon. Default value: true</remarks>
        public bool? ShowIcon { get; set; }

        /// <summary>
        /// Specifies whether to show the text of the item.
        /// </summary>
        /// <remarks>Valid only for the non-root items,
        /// that is if you set 'showText:false' for a non-root item,
        /// this non-root item will not display text.
        /// Default value: true</remarks>
        public bool? ShowText { get; set; }

        /// <summary>
        /// Specifies whether the item is root or not.
        /// </summary>
        /// <remarks>Default value: 'item'</remarks>
        public BreadcrumbItemType? Type { get; set; }

        /// <summary>
        /// Serializes settings.
        /// </summary>
        /// <param name="json"></param>
        protected override void Serialize(IDictionary<string, object> json)
        {
            // Each option is written only when set. Unset options are left out of the JSON, and
            // the client side decides their value.
            if (Encoded.HasValue)
            {
                json["encoded"] = Encoded;
            }

            if (Href.HasValue())
            {
                json["href"] = Href;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }

            // A non-empty Icon string wins. The icon settings object is serialized only when no
            // Icon is given, so the two never reach the client together.
            if (Icon?.HasValue() == true)
            {
                json["icon"] = Icon;
            }
            else
            {
                var iconSettings = IconSettings.ToJson();

                // Empty icon settings are left out rather than written as an empty object, so no
                // icon key is sent at all.
                if (iconSettings.Any())
                {
                    json["icon"] = iconSettings;
                }
            }

            if (ItemClass.HasValue())
            {
                json["itemClass"] = ItemClass;
            }

            if (LinkClass.HasValue())
            {
                json["linkClass"] = LinkClass;
            }

            if (IconClass.HasValue())
            {
                json["iconClass"] = IconClass;
            }

            if (ShowIcon.HasValue)
            {
                json["showIcon"] = ShowIcon;
            }

            if (ShowText.HasValue)
            {
                json["showText"] = ShowText;
            }

            if (Type.HasValue)
            {
                // Goes through the extension below to get the client name, e.g. RootItem becomes
                // "rootItem".
                json["type"] = Type.Serialize();
            }
        }
    }

    /// <summary>
    /// Maps BreadcrumbItemType values to the string names sent to the client.
    /// </summary>
    internal static class BreadcrumbItemTypeExtensions
    {
        internal static string Serialize(this BreadcrumbItemType? value)
        {
            if (value.HasValue)
            {
                switch (value)
                {
                    case BreadcrumbItemType.RootItem:
                        return "rootItem";
                    case BreadcrumbItemType.Item:
                        return "item";
                    default:
                        // Values without a mapped name fall back to the enum member name as is.
                        return value.ToString();
                }
            }

            // Null maps to null, so callers check HasValue first, as Serialize above does.
            return null;
        }

        internal static string Serialize(this BreadcrumbItemType value)
        {
            // Delegates to the nullable overload so both overloads share one mapping.
            return ((BreadcrumbItemType?)value).Serialize();
        }
    }
}

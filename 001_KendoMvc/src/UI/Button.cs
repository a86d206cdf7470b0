/*
 * Holds the Button options, renders the element named by Tag with its content, and writes the
 * script that creates the client widget from Serialize. Serialize starts from the base settings,
 * adds each option only when it is set, and then makes two choices. The icon comes from the plain
 * Icon string when present and otherwise from IconSettings. The badge is written as an object when
 * its settings have keys, or else as the Enabled value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The Button widget: its element and the client options that were set.
    /// </summary>
    public class Button : WidgetBase
    {
        public Button(ViewContext viewContext, IJavaScriptInitializer initializer)
            : base(viewContext, initializer)
        {
            IconSettings = new ButtonIconSettings();
            Badge = new ButtonBadgeSettings();
            Tag = "button";
            // Links the icon settings back to this button. The link is set once here, and
            // IconSettings cannot be replaced because its setter is private.
            IconSettings.Button = this;
        }

        public string Content { get; set; }

        public string Tag { get; set; }

        public bool? Enable { get; set; }

        public string Icon { get; set; }

        public string EndIcon { get; set; }

        public string IconClass { get; set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClass { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public ButtonIconSettings IconSettings { get; private set; }

        public ButtonBadgeSettings Badge { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Button", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            if (EndIcon.HasValue())
            {
                settings["endIcon"] = EndIcon;
            }
            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }
            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }
            if (SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }
            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }
            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }
            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }
            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }
            var iconSettings = IconSettings.Serialize();
            // Icon wins: the IconSettings object is written only when Icon is empty. Setting both
            // sends the string, for example "edit", and drops the settings.
            if (!Icon.HasValue() && iconSettings.Any())
            {
                settings["icon"] = iconSettings;
            }

            // A badge with settings is written as an object. With none, a non-null Enabled is
            // written as the bare value, for example true; otherwise no badge key is added.
            var badge = Badge.SerializeSettings();
            if (badge.Any())
            {
                settings["badge"] = badge;
            }
            else if (Badge.Enabled != null)
            {
                settings["badge"] = Badge.Enabled;
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var html = new HtmlElement(Tag)
                .Attribute("id", Id)
                .Attributes(HtmlAttributes);

            // A button element gets type="button" unless the caller set a type, so it does not submit a form.
            if (Tag == "button" && !HtmlAttributes.ContainsKey("type"))
            {
                html.Attribute("type", "button");
            }

            // Content is not a client option and reaches the page only here. A null value is
            // passed as an empty string.
            html.Html(Content ?? string.Empty);
            html.WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

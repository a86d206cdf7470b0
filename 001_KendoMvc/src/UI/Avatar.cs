/*
 * Renders an Avatar widget: WriteHtml emits its element through AvatarHtmlBuilder, and
 * WriteInitializationScript emits the client call with the serialized options. Serialize starts
 * from the base options and adds each option only when set, turning enums into their client names
 * through the Serialize extensions. The icon is written either as a name or as the nested icon
 * settings, never both.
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
    /// The Avatar widget: its element and the client options that were set.
    /// </summary>
    public class Avatar : WidgetBase
    {
        public Avatar(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // The icon settings and the style dictionary start empty, so Serialize finds no
            // entries in them until a caller fills them.
            IconSettings = new AvatarIconSettings();
            Style = new Dictionary<string, object>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Alt { get; set; }

        public bool? Border { get; set; }

        public string ClassName { get; set; }

        public string Icon { get; set; }

        public AvatarIconSettings IconSettings { get; private set; }

        public string Image { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// Unlike the icon settings, Style has a public setter, so a caller can replace the whole
        /// dictionary; its entries are written together as one style object.
        /// </summary>
        public IDictionary<string, object> Style { get; set; }

        public AvatarFillMode? FillMode { get; set; }

        public Rounded? Rounded { get; set; }

        public ComponentSize? Size { get; set; }

        public AvatarThemeColor? ThemeColor { get; set; }

        public AvatarType? Type { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Avatar", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Alt.HasValue())
            {
                settings["alt"] = Alt;
            }
            if (Border.HasValue)
            {
                settings["border"] = Border;
            }
            if (ClassName.HasValue())
            {
                settings["className"] = ClassName;
            }
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            // The icon settings are serialized even when an icon name is set, but they are used
            // only when no name was given and they yielded at least one entry.
            var iconSettings = IconSettings.ToJson();
            if (!Icon.HasValue() && iconSettings.Count > 0)
            {
                settings["icon"] = iconSettings;
            }

            if (Image.HasValue())
            {
                settings["image"] = Image;
            }
            if (Text.HasValue())
            {
                settings["text"] = Text;
            }
            if (Style.Any())
            {
                settings["style"] = Style;
            }
            if (FillMode.HasValue)
            {
                // FillMode goes through AvatarFillModeExtensions, so Outline is sent as "outline".
                settings["fillMode"] = FillMode.Serialize();
            }
            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }
            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }
            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }
            if (Type.HasValue)
            {
                settings["type"] = Type.Serialize();
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new AvatarHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

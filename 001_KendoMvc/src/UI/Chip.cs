/*
 * Renders a chip widget. WriteHtml writes the markup from ChipHtmlBuilder, and
 * WriteInitializationScript serializes the options and hands them to the initializer as "Chip".
 * Each of the two icons can come from a plain string or from a settings object. The string wins
 * when it has a value, and the settings object is used only otherwise. Flags and enum styles are
 * added to the JSON only when set, and enums are turned into their serialized strings.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class Chip : WidgetBase
    {
        public Chip(Microsoft.AspNetCore.Mvc.Rendering.ViewContext viewContext, Kendo.Mvc.Infrastructure.IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer, null)
        {
            UrlGenerator = urlGenerator;

            // Both settings objects are created up front so Serialize can call ToJson on them
            // directly. This holds only while no caller assigns null through the setters.
            IconSettings = new ChipIconSettings();
            RemoveIconSettings = new ChipRemoveIconSettings();
        }

        internal IUrlGenerator UrlGenerator { get; private set; }

        public ChipIconSettings IconSettings { get; set; }
        public string Icon { get; set; }
        public string IconClass { get; set; }
        public string AvatarClass { get; set; }

        public ChipRemoveIconSettings RemoveIconSettings { get; set; }
        public string RemoveIcon { get; set; }
        public string RemoveIconClass { get; set; }
        public string Label { get; set; }
        public bool? Removable { get; set; }
        public bool? Selectable { get; set; }
        public bool? Selected { get; set; }
        public bool? Enabled { get; set; }
        public ComponentSize? Size { get; set; }
        public Rounded? Rounded { get; set; }
        public ChipFillMode? FillMode { get; set; }
        public ChipThemeColor? ThemeColor { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "Chip", Serialize()));

            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            // Starts from a copy of Events, so option keys written below replace event entries
            // with the same name.
            var json = new Dictionary<string, object>(Events);

            // The null-conditional call with "== true" sends a null Icon to the else branch,
            // because a null result is not equal to true.
            if (Icon?.HasValue() == true)
            {
                json["icon"] = Icon;
            }
            else
            {
                var icon = IconSettings.ToJson();
                // An untouched settings object produces no entries, so no "icon" key is added for
                // it.
                if (icon.Any())
                {
                    json["icon"] = icon;
                }
            }

            if (IconClass.HasValue())
            {
                json["iconClass"] = IconClass;
            }

            if (AvatarClass.HasValue())
            {
                json["avatarClass"] = AvatarClass;
            }

            // Same precedence as for the main icon: a RemoveIcon string overrides
            // RemoveIconSettings.
            if (RemoveIcon?.HasValue() == true)
            {
                json["removeIcon"] = RemoveIcon;
            }
            else
            {
                var removeIcon = RemoveIconSettings.ToJson();
                if (removeIcon.Any())
                {
                    json["removeIcon"] = removeIcon;
                }
            }

            if (RemoveIconClass.HasValue())
            {
                json["removeIconClass"] = RemoveIconClass;
            }

            if (Label.HasValue())
            {
                json["label"] = Label;
            }

            // Booleans are written only when explicitly set. False is sent, null is omitted.
            if (Removable != null)
            {
                json["removable"] = Removable;
            }

            if (Selectable != null)
            {
                json["selectable"] = Selectable;
            }

            if (Selected != null)
            {
                json["selected"] = Selected;
            }

            if (Enabled != null)
            {
                json["enabled"] = Enabled;
            }

            if (Size.HasValue)
            {
                // Each style enum goes through its Serialize extension. For example,
                // ThemeColor.Success becomes "success".
                json["size"] = Size.Value.Serialize();
            }

            if (Rounded.HasValue)
            {
                json["rounded"] = Rounded.Value.Serialize();
            }

            if (FillMode.HasValue)
            {
                json["fillMode"] = FillMode.Value.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                json["themeColor"] = ThemeColor.Value.Serialize();
            }

            return json;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            var html = new ChipHtmlBuilder(this).Build();

            html.WriteTo(writer);

            base.WriteHtml(writer);
        }
    }
}

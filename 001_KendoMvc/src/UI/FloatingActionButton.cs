/*
 * Configures a floating action button widget and writes its HTML and initialization script. The
 * constructor creates the icon settings, the align offset and an empty item list, so Serialize
 * reads them without null checks. Serialize starts from the base class's map and adds only the
 * options that were set, nesting sub-objects when their JSON has entries.
 * WriteInitializationScript passes that map to the initializer as "FloatingActionButton", and
 * WriteHtml renders through FloatingActionButtonHtmlBuilder before the base output.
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
    /// The FloatingActionButton widget: its element and the client options that were set.
    /// </summary>
    public class FloatingActionButton : WidgetBase
    {
        public FloatingActionButton(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            IconSettings = new FloatingActionButtonIconSettings();
            AlignOffset = new FloatingActionButtonAlignOffset();
            Items = new List<FloatingActionButtonItem>();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public FloatingActionButtonIconSettings IconSettings { get; private set; }

        public bool? Enabled { get; set; }

        public bool? Visible { get; set; }

        public string Align { get; set; }

        public string AppendTo { get; set; }

        public FloatingActionButtonAlignOffset AlignOffset { get; private set; }

        public FloatingActionButtonPositionMode? PositionMode { get; set; }

        public FloatingActionButtonSize? Size { get; set; }

        public FloatingActionButtonRounded? Rounded { get; set; }

        public FloatingActionButtonFillMode? FillMode { get; set; }

        public FloatingActionButtonThemeColor? ThemeColor { get; set; }

        public List<FloatingActionButtonItem> Items { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "FloatingActionButton", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            // The icon name wins: IconSettings is serialized every time, but its map is used only
            // when Icon fails HasValue(). Example: an empty Icon with IconSettings holding two
            // entries puts that map under "icon", and if both are empty, "icon" is left out.
            var iconSettings = IconSettings.ToJson();
            if (!Icon.HasValue() && iconSettings.Count > 0)
            {
                settings["icon"] = iconSettings;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }
            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }
            if (Align.HasValue())
            {
                settings["align"] = Align;
            }
            if (AppendTo.HasValue())
            {
                settings["appendTo"] = AppendTo;
            }
            // The align offset is nested only when its map has entries, so an offset whose map is
            // empty adds no key.
            var alignOffsetJson = AlignOffset.ToJson();
            if (alignOffsetJson.Count > 0)
            {
                settings["alignOffset"] = alignOffsetJson;
            }
            // The nullable enum options are converted by Serialize extensions on the nullable
            // values instead of being stored as enums.
            if (PositionMode.HasValue)
            {
                settings["positionMode"] = PositionMode.Serialize();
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
            if (Items.Any())
            {
                // Select is deferred. The stored sequence calls item.ToJson only when it is
                // enumerated, and again on each enumeration, so item changes made after Serialize
                // returns still show up.
                settings["items"] = Items.Select(item => item.ToJson());
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The element's HTML is written to the writer before anything the base class writes.
            new FloatingActionButtonHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

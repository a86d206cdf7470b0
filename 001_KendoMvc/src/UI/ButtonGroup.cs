/*
 * Holds the ButtonGroup options, hands its markup to ButtonGroupHtmlBuilder and writes the script
 * that creates the client widget from Serialize. Serialize starts from the base settings and adds
 * each option only when it holds a value, so unset ones add no key. The items are written as a
 * sequence of their JSON when the list is not empty.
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
    /// The ButtonGroup widget: its element and the client options that were set.
    /// </summary>
    public class ButtonGroup : WidgetBase
    {
        public ButtonGroup(ViewContext viewContext, IJavaScriptInitializer initializer)
            : base(viewContext, initializer)
        {
            // Items starts empty and its setter is private, so Serialize can call Any on it
            // without a null check.
            Items = new List<ButtonGroupItem>();
        }

        public bool? Enable { get; set; }

        public int? Index { get; set; }

        public string Selection { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public List<ButtonGroupItem> Items { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            writer.Write(Initializer.Initialize(Selector, "ButtonGroup", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }
            if (Index.HasValue)
            {
                // Index is written as given, with no check against the number of items. For
                // example, Index 5 with three items still sends 5.
                settings["index"] = Index;
            }
            if (Selection.HasValue())
            {
                settings["selection"] = Selection;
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
                // The projection is deferred, so each item's ToJson runs when the sequence is
                // enumerated.
                settings["items"] = Items.Select(item => item.ToJson());
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            new ButtonGroupHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

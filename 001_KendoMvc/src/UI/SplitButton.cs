/*
 * Collects the options of a SplitButton widget, renders its markup through SplitButtonHtmlBuilder,
 * and writes the script that initializes it on the client. The nested settings objects for icon,
 * popup, messages and arrow icon, and the item list, are created in the constructor and filled by
 * callers. Serialize converts each of them to JSON and includes it only when it produced at least
 * one key. The icon key can come from a string or from the icon settings, and the item template
 * from three sources, each with a fixed precedence.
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
    /// The SplitButton widget: its element and the client options that were set.
    /// </summary>
    public class SplitButton : WidgetBase
    {
        public SplitButton(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // Every nested settings object and the item list start non-null and have private
            // setters, so Serialize can call ToJson and Any on them unconditionally.
            IconSettings = new SplitButtonIconSettings();
            Items = new List<SplitButtonItem>();
            Popup = new SplitButtonPopupSettings();
            Messages = new SplitButtonMessagesSettings();
            ArrowIcon = new SplitButtonArrowIconSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Text { get; set; }

        public bool? Enabled { get; set; }

        public string Icon { get; set; }

        public SplitButtonIconSettings IconSettings { get; private set; }

        public string EndIcon { get; set; }

        public string IconClass { get; set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClass { get; set; }

        public List<SplitButtonItem> Items { get; private set; }

        public string ItemTemplate { get; set; }

        public string ItemTemplateId { get; set; }

        public string ItemTemplateHandler { get; set; }

        public SplitButtonPopupSettings Popup { get; private set; }

        public SplitButtonMessagesSettings Messages { get; private set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public SplitButtonArrowIconSettings ArrowIcon { get; private set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize is called here, so the script reflects the options as they stand when the
            // view writes it.
            writer.Write(Initializer.Initialize(Selector, "SplitButton", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            // The icon settings are serialized even when Icon is set, but they are used only as a
            // fallback; a non-empty Icon string keeps the icon key. Example: Icon = "save" with
            // filled IconSettings sends icon: "save".
            var iconSettings = IconSettings.ToJson();
            if (!Icon.HasValue() && iconSettings.Count > 0)
            {
                settings["icon"] = iconSettings;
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
            if (Items.Any())
            {
                // Select projects the items lazily, so each item's ToJson runs when the settings
                // are enumerated; with no items the key is left out.
                settings["items"] = Items.Select(item => item.ToJson());
            }
            // The template id wins over the handler, the handler over the inline template.
            if (ItemTemplateId.HasValue())
            {
                // The handler reads the template markup from the element with that id. Inside a
                // client template the hash is written as \# so the enclosing template does not
                // read it as its own marker. Example: for "tpl" this gives jQuery('#tpl').html()
                // or jQuery('\#tpl').html().
                settings["itemTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IsInClientTemplate ? @"\#" : "#", ItemTemplateId) };
            }
            else if (ItemTemplateHandler.HasValue())
            {
                // This is wrapped in a ClientHandlerDescriptor, unlike the inline template below,
                // which goes out as a plain string.
                settings["itemTemplate"] = new ClientHandlerDescriptor { HandlerName = ItemTemplateHandler };
            }
            else if (ItemTemplate.HasValue())
            {
                settings["itemTemplate"] = ItemTemplate;
            }

            // Popup, messages and arrow icon follow the same rule: their JSON is built on every
            // call, and the key is added only when it has entries.
            var popupJson = Popup.ToJson();
            if (popupJson.Count > 0)
            {
                settings["popup"] = popupJson;
            }
            var messagesJson = Messages.ToJson();
            if (messagesJson.Count > 0)
            {
                settings["messages"] = messagesJson;
            }
            // Size, Rounded, FillMode and ThemeColor are written through their Serialize
            // extensions, and only when set.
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
            var arrowIconJson = ArrowIcon.ToJson();
            if (arrowIconJson.Count > 0)
            {
                settings["arrowIcon"] = arrowIconJson;
            }
            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The builder receives the whole SplitButton, and its markup is written before the
            // base class output.
            new SplitButtonHtmlBuilder(this)
                .Build()
                .WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

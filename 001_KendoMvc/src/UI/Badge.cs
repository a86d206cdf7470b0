/*
 * Renders a Badge widget as a span that carries the id and the HTML attributes, followed by a
 * client initialization call built from Serialize. Serialize starts from the base options and adds
 * each option only when set, mapping enum options through their Serialize extensions. The icon and
 * the template each resolve to one value by priority. A template id is turned into client code
 * that reads an element's HTML.
 */
using System.Collections.Generic;
using System.IO;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// The Badge widget: a span initialized on the client with the options that were set.
    /// </summary>
    public class Badge : WidgetBase
    {
        public Badge(ViewContext viewContext, IJavaScriptInitializer initializer, IUrlGenerator urlGenerator)
            : base(viewContext, initializer)
        {
            UrlGenerator = urlGenerator;
            // The icon settings start empty and cannot be replaced from outside the class, so
            // Serialize can call ToJson on them without a null check.
            IconSettings = new BadgeIconSettings();
        }

        public IUrlGenerator UrlGenerator { get; private set; }

        public string Text { get; set; }

        /// <summary>
        /// Max is nullable so that only a limit that was set is sent; 0 counts as set.
        /// </summary>
        public double? Max { get; set; }

        public BadgeAlign? Align { get; set; }

        public BadgePosition? Position { get; set; }

        public BadgeColor? ThemeColor { get; set; }

        public BadgeFill? Fill { get; set; }

        public BadgeSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public bool? CutoutBorder { get; set; }

        public bool? Encoded { get; set; }

        public bool? Visible { get; set; }

        public string Icon { get; set; }

        public BadgeIconSettings IconSettings { get; private set; }

        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public override void WriteInitializationScript(TextWriter writer)
        {
            // Serialize runs here, at write time, so every option must be set before the widget is
            // written.
            writer.Write(Initializer.Initialize(Selector, "Badge", Serialize()));
            base.WriteInitializationScript(writer);
        }

        public override IDictionary<string, object> Serialize()
        {
            var settings = base.Serialize();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            if (Align.HasValue)
            {
                settings["align"] = Align.Serialize();
            }

            if (Position.HasValue)
            {
                settings["position"] = Position.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            if (Fill.HasValue)
            {
                // The Fill property is written under the fillMode key, not under fill.
                settings["fillMode"] = Fill.Serialize();
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }

            if (CutoutBorder.HasValue)
            {
                settings["cutoutBorder"] = CutoutBorder;
            }

            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }

            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            // A plain icon name wins over the icon settings.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else
            {
                // Only reached when there is no icon name; icon settings that serialize to no
                // entries leave the icon key out.
                var icon = IconSettings.ToJson();
                if (icon.Count > 0)
                {
                    settings["icon"] = icon;
                }
            }

            // The template id wins over the handler, the handler over the inline template.
            if (TemplateId.HasValue())
            {
                // For TemplateId "tmpl" this gives jQuery('#tmpl').html(). When IsInClientTemplate
                // is set it gives jQuery('\#tmpl').html() instead, with the hash escaped for the
                // enclosing client template.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('{0}{1}').html()", IsInClientTemplate ? @"\#" : "#", TemplateId) };
            }
            else if (TemplateHandler.HasValue())
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            return settings;
        }

        protected override void WriteHtml(TextWriter writer)
        {
            // The span carries only the id and the HTML attributes; the text, icon and template
            // are passed in the serialized options instead.
            var html = new HtmlElement("span")
                .Attribute("id", Id)
                .Attributes(HtmlAttributes);

            html.WriteTo(writer);
            base.WriteHtml(writer);
        }
    }
}

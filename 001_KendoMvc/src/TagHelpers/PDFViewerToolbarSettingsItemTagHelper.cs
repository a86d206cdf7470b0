/*
 * Describes one tool of the PDF viewer toolbar and serializes it as a dictionary. AddSelfToParent
 * appends the item to the enclosing PDFViewerToolbarSettingsTagHelper, which keeps the items in
 * the order their tags run. An icon child may fill IconSettings. Serialize writes only the values
 * that were given, turns Click into a handler, and resolves the icon from either the Icon
 * attribute or the icon child.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One tool of the PDF viewer's toolbar; its icon may come from an icon child.
    /// </summary>
    [HtmlTargetElement("pdfviewer-toolbar-item", ParentTag = "toolbar", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("icon")]
    [SuppressTagRendering]
    public class PDFViewerToolbarSettingsItemTagHelper : TagHelperCollectionItemBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Adds the item only if a toolbar tag is registered in context.Items under its type;
        /// otherwise the item is not part of any toolbar.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PDFViewerToolbarSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as PDFViewerToolbarSettingsTagHelper).Add(this);
            }
        }

        public string Name { get; set; }

        public string Type { get; set; }

        public string Command { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public string Overflow { get; set; }

        public string Click { get; set; }

        public bool? Togglable { get; set; }

        public bool? Enable { get; set; }

        public bool? Hidden { get; set; }

        [HtmlAttributeNotBound]
        public PDFViewerToolbarItemIconSettingsTagHelper IconSettings { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            // The five plain texts share one filter. Only entries for which HasValue() holds are
            // copied.
            var texts = new Dictionary<string, string>
            {
                ["name"] = Name,
                ["type"] = Type,
                ["command"] = Command,
                ["text"] = Text,
                ["overflow"] = Overflow
            };

            foreach (var text in texts.Where(t => t.Value.HasValue()))
            {
                settings[text.Key] = text.Value;
            }

            // Click holds the name of a handler, so it goes through CreateHandler instead of being
            // written as a text.
            if (Click.HasValue())
            {
                settings["click"] = CreateHandler(Click);
            }

            // The flags are written whenever they are set, including false. So Enable=false gives
            // "enable": false, while an unset Enable leaves the key out.
            if (Togglable.HasValue)
            {
                settings["togglable"] = Togglable;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Hidden.HasValue)
            {
                settings["hidden"] = Hidden;
            }

            // An icon name given on the item wins over an icon child.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                // The icon child is consulted only when no Icon attribute is given. An icon child
                // that serializes to nothing adds no "icon" key.
                var icon = IconSettings.Serialize();

                if (icon.Any())
                {
                    settings["icon"] = icon;
                }
            }

            return settings;
        }
    }
}

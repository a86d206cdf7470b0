/*
 * Serializes one toolbar button of a kendo-propertygrid into the dictionary the grid's toolbar
 * list holds, after the button registers itself with the enclosing toolbar collection. Only
 * attributes that were given are written, and the icon comes either from the Icon attribute or
 * from a child icon settings tag.
 */
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A button of the kendo-propertygrid toolbar; its icon comes from an attribute or a child icon tag.
    /// </summary>
    [HtmlTargetElement("property-grid-toolbar-button", ParentTag = "toolbar", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class PropertyGridToolbarTagHelper : TagHelperCollectionItemBase
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string Type { get; set; }

        public string Icon { get; set; }

        public string ImageClass { get; set; }

        /// <summary>
        /// The name of the client function run on click.
        /// </summary>
        public string Click { get; set; }

        [HtmlAttributeNotBound]
        public PropertyGridToolbarIconSettingsTagHelper IconSettings { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Buttons are appended in the order their tags run, and that order sets their place in
            // the toolbar list; with no toolbar tag in context.Items, the button is dropped.
            if (context.Items.TryGetValue(typeof(PropertyGridToolbarsTagHelper), out var toolbar))
            {
                (toolbar as PropertyGridToolbarsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// A plain icon wins over the icon tag.
        /// </summary>
        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Click.HasValue())
            {
                // The function name is wrapped by CreateHandler instead of being written as a
                // plain string.
                settings["click"] = CreateHandler(Click);
            }

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }

            var iconSettings = IconSettings?.Serialize();
            // E.g. Icon "save" plus a non-empty icon child writes "icon": "save"; without Icon,
            // the child's dictionary is written, and an empty one writes no icon key.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (iconSettings != null && iconSettings.Any())
            {
                settings["icon"] = iconSettings;
            }

            if (ImageClass.HasValue())
            {
                settings["imageClass"] = ImageClass;
            }

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            return settings;
        }
    }
}

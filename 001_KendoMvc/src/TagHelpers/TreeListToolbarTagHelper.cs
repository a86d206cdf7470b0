using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A button of the kendo-treelist toolbar; its icon comes from attributes or a child icon tag.
    /// </summary>
    [HtmlTargetElement("treelist-toolbar-button", ParentTag = "toolbar", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class TreeListToolbarTagHelper : TagHelperCollectionItemBase
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public string Icon { get; set; }

        public string ImageClass { get; set; }

        /// <summary>
        /// The name of the client function run on click.
        /// </summary>
        public string Click { get; set; }

        public string Template { get; set; }

        /// <summary>
        /// The id of the script element whose HTML is the template.
        /// </summary>
        public string TemplateId { get; set; }

        [HtmlAttributeNotBound]
        public TreeListToolbarIconSettingsTagHelper IconSettings { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.TryGetValue(typeof(TreeListToolbarsTagHelper), out var toolbar))
            {
                (toolbar as TreeListToolbarsTagHelper).Add(this);
            }
        }

        /// <summary>
        /// A plain icon wins over the icon tag; a template id wins over a template.
        /// </summary>
        internal Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            var iconSettings = IconSettings?.Serialize();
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

            if (Click.HasValue())
            {
                settings["click"] = CreateHandler(Click);
            }

            if (TemplateId.HasValue())
            {
                settings["template"] = CreateHandler(string.Format("jQuery('{0}{1}').html()", IdPrefix, TemplateId));
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            return settings;
        }
    }
}

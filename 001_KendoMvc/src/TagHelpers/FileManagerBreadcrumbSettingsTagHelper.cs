/*
 * Gathers the file manager's breadcrumb options. The breadcrumb tag stores itself on the enclosing
 * file manager found in context.Items, and its root-icon and delimiter-icon children fill
 * RootIconSettings and DelimiterIconSettings. Serialize then writes each of those that produced a
 * non-empty result under "rootIcon" or "delimiterIcon".
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The breadcrumb of the file manager: its root-icon and delimiter-icon children.
    /// </summary>
    [HtmlTargetElement("breadcrumb", ParentTag = "kendo-filemanager", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("root-icon", "delimiter-icon")]
    [SuppressTagRendering]
    public class FileManagerBreadcrumbSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(FileManagerTagHelper);

            // Without a file manager stored under that key, the breadcrumb is stored nowhere and
            // its options are lost without an error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as FileManagerTagHelper).Breadcrumb = this;
            }
        }

        [HtmlAttributeNotBound]
        public FileManagerBreadcrumbRootIconSettingsTagHelper RootIconSettings { get; set; }

        [HtmlAttributeNotBound]
        public FileManagerBreadcrumbDelimiterIconSettingsTagHelper DelimiterIconSettings { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            var rootIcon = RootIconSettings?.Serialize();
            // A child that is missing or serializes to no entries adds no key, so a bare
            // breadcrumb tag yields an empty dictionary, which the file manager then leaves out.
            if (rootIcon != null && rootIcon.Any())
            {
                settings["rootIcon"] = rootIcon;
            }

            var delimiterIcon = DelimiterIconSettings?.Serialize();
            if (delimiterIcon != null && delimiterIcon.Any())
            {
                settings["delimiterIcon"] = delimiterIcon;
            }

            return settings;
        }
    }
}

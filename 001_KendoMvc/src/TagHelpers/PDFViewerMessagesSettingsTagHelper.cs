/*
 * Collects the PDF viewer's texts from its messages tag and attaches them to the enclosing viewer.
 * Serialize writes the default file name when it is given. It nests the settings of the toolbar
 * and dialogs children under their own keys, leaving out any child that is missing or produced
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts of the PDF viewer: the default file name and the toolbar and dialogs children.
    /// </summary>
    [HtmlTargetElement("messages", ParentTag = "kendo-pdfviewer", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("toolbar", "dialogs")]
    [SuppressTagRendering]
    public class PDFViewerMessagesSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PDFViewerTagHelper);

            // With no viewer in context.Items, the messages are not attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as PDFViewerTagHelper).Messages = this;
            }
        }

        public string DefaultFileName { get; set; }

        [HtmlAttributeNotBound]
        public PDFViewerMessagesToolbarSettingsTagHelper Toolbar { get; set; }

        [HtmlAttributeNotBound]
        public PDFViewerMessagesDialogsSettingsTagHelper Dialogs { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (DefaultFileName.HasValue())
            {
                settings["defaultFileName"] = DefaultFileName;
            }

            // A missing toolbar child gives null and an empty one gives no keys; either way
            // "toolbar" is left out, and the same holds for "dialogs" below.
            var toolbar = Toolbar?.Serialize();
            if (toolbar != null && toolbar.Any())
            {
                settings["toolbar"] = toolbar;
            }

            var dialogs = Dialogs?.Serialize();
            if (dialogs != null && dialogs.Any())
            {
                settings["dialogs"] = dialogs;
            }

            return settings;
        }
    }
}

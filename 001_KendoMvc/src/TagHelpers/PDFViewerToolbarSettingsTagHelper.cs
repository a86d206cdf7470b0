/*
 * Collects the pdfviewer-toolbar-item children of a PDF viewer into a list and attaches that list
 * to the viewer as its Toolbar. Each item adds itself through Add as its tag runs, so the list
 * keeps the order of the markup. Serialize wraps each item's own Serialize output in an "items"
 * array.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The toolbar of the PDF viewer: its pdfviewer-toolbar-item children, in order.
    /// </summary>
    [HtmlTargetElement("toolbar", ParentTag = "kendo-pdfviewer", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("pdfviewer-toolbar-item")]
    [SuppressTagRendering]
    public class PDFViewerToolbarSettingsTagHelper : TagHelperCollectionBase<PDFViewerToolbarSettingsItemTagHelper>
    {
        /// <summary>
        /// The base collection is backed by a new, empty list for each toolbar tag.
        /// </summary>
        public PDFViewerToolbarSettingsTagHelper()
            : base(new List<PDFViewerToolbarSettingsItemTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Sets itself as the viewer's Toolbar only if a PDFViewerTagHelper is registered in
        /// context.Items under its type.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PDFViewerTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as PDFViewerTagHelper).Toolbar = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            // "items" is always present, even as an empty list; the viewer's Any() check is what
            // skips an empty toolbar.
            return new Dictionary<string, object> { ["items"] = this.Select(i => i.Serialize()).ToList() };
        }
    }
}

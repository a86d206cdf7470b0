/*
 * Gathers the PDF viewer's server processing options from the dpl-processing tag and attaches them
 * to the enclosing viewer. Serialize nests them as the options expect: the read url and page field
 * under "read", the download url under "download", and the upload child's settings under "upload".
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The server endpoints of the PDF viewer: read and download addresses as attributes, the
    /// upload endpoint from an upload child.
    /// </summary>
    [HtmlTargetElement("dpl-processing", ParentTag = "kendo-pdfviewer", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("upload")]
    [SuppressTagRendering]
    public class PDFViewerDplProcessingSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without a viewer in context.Items, the settings are not attached and nothing is
            // written.
            var parentType = typeof(PDFViewerTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as PDFViewerTagHelper).DplProcessing = this;
            }
        }

        public string ReadUrl { get; set; }

        public string ReadPageField { get; set; }

        public string DownloadUrl { get; set; }

        public bool? LoadOnDemand { get; set; }

        [HtmlAttributeNotBound]
        public PDFViewerDplProcessingUploadSettingsTagHelper Upload { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            var read = new Dictionary<string, object>();

            if (ReadUrl.HasValue())
            {
                read["url"] = ReadUrl;
            }

            if (ReadPageField.HasValue())
            {
                read["pageField"] = ReadPageField;
            }

            // With ReadUrl set and ReadPageField unset, "read" holds only a "url" key; with
            // neither set, there is no "read" key at all.
            if (read.Any())
            {
                settings["read"] = read;
            }

            var upload = Upload?.Serialize();
            // The upload child is optional; its settings appear only when it exists and returned
            // keys.
            if (upload != null && upload.Any())
            {
                settings["upload"] = upload;
            }

            if (DownloadUrl.HasValue())
            {
                settings["download"] = new Dictionary<string, object> { ["url"] = DownloadUrl };
            }

            if (LoadOnDemand.HasValue)
            {
                // False is written as well; only null is left out.
                settings["loadOnDemand"] = LoadOnDemand;
            }

            return settings;
        }
    }
}

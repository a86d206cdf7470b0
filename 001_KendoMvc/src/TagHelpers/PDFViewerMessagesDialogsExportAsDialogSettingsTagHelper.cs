/*
 * Collects the texts of the PDF viewer's Export As dialog from the export-as-dialog tag and
 * attaches them to the enclosing dialogs tag. Serialize writes each text only when it was given.
 * It adds the labels child's settings under "labels" when that child produced any.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Texts of the viewer's Export As dialog; its labels come from a labels child.
    /// </summary>
    [HtmlTargetElement("export-as-dialog", ParentTag = "dialogs", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("labels")]
    [SuppressTagRendering]
    public class PDFViewerMessagesDialogsExportAsDialogSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(PDFViewerMessagesDialogsSettingsTagHelper);

            // Outside a dialogs tag, the texts are dropped without error.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as PDFViewerMessagesDialogsSettingsTagHelper).ExportAsDialog = this;
            }
        }

        public string Title { get; set; }

        public string DefaultFileName { get; set; }

        public string Pdf { get; set; }

        public string Png { get; set; }

        public string Svg { get; set; }

        [HtmlAttributeNotBound]
        public PDFViewerMessagesDialogsExportAsDialogLabelsSettingsTagHelper Labels { get; set; }

        public Dictionary<string, object> Serialize()
        {
            // With only Title set, the result is a single "title" key; with nothing given and no
            // labels child, it is empty.
            var settings = new Dictionary<string, object>();

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }

            if (DefaultFileName.HasValue())
            {
                settings["defaultFileName"] = DefaultFileName;
            }

            if (Pdf.HasValue())
            {
                settings["pdf"] = Pdf;
            }

            if (Png.HasValue())
            {
                settings["png"] = Png;
            }

            if (Svg.HasValue())
            {
                settings["svg"] = Svg;
            }

            // The null-conditional call handles a missing labels child, and an empty labels result
            // is left out too.
            var labels = Labels?.Serialize();
            if (labels != null && labels.Any())
            {
                settings["labels"] = labels;
            }

            return settings;
        }
    }
}

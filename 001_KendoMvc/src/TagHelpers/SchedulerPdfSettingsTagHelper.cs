/*
 * Collects the scheduler's PDF export options from tag attributes and an optional margin child,
 * and registers itself on the SchedulerTagHelper as Pdf. Serialize writes only the options that
 * were set. The scheduler omits "pdf" entirely when the result is empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Kendo.Mvc.Extensions;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The PDF export of the scheduler: file name, paper and the margin child.
    /// </summary>
    [HtmlTargetElement("pdf", ParentTag = "kendo-scheduler", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("scheduler-pdf-margin")]
    [SuppressTagRendering]
    public class SchedulerPdfSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SchedulerTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SchedulerTagHelper).Pdf = this;
            }
        }

        public string FileName { get; set; }

        public string Author { get; set; }

        public string Title { get; set; }

        public string PaperSize { get; set; }

        public bool? Landscape { get; set; }

        public string ProxyURL { get; set; }

        [HtmlAttributeNotBound]
        public SchedulerPdfMarginSettingsTagHelper Margin { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();
            // The string options are filtered by HasValue. For example, FileName = "plan.pdf"
            // alone yields {"fileName": "plan.pdf"}.
            var texts = new Dictionary<string, string>
            {
                ["fileName"] = FileName,
                ["author"] = Author,
                ["title"] = Title,
                ["paperSize"] = PaperSize,
                ["proxyURL"] = ProxyURL
            };

            foreach (var text in texts.Where(t => t.Value.HasValue()))
            {
                settings[text.Key] = text.Value;
            }

            // Landscape is nullable, so an explicit false is still written; only an unset value is
            // left out.
            if (Landscape.HasValue)
            {
                settings["landscape"] = Landscape;
            }

            // The margin child attaches itself to Margin. It is written only when its own
            // serialization has at least one entry.
            var margin = Margin?.Serialize();
            if (margin != null && margin.Any())
            {
                settings["margin"] = margin;
            }

            return settings;
        }
    }
}

using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The window of a kendo-grid's AI assistant: the Window's options, written under the grid's ai
    /// settings instead of rendering a window.
    /// </summary>
    [HtmlTargetElement("ai-assistant-window", ParentTag = "ai", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class GridAiAssistantWindowSettingsTagHelper : WindowTagHelper
    {
        public GridAiAssistantWindowSettingsTagHelper(IKendoHtmlGenerator generator) : base(generator)
        {
            IsSettingsContainer = true;
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);

            if (context.Items.TryGetValue(typeof(GridAiSettingsTagHelper), out var ai))
            {
                (ai as GridAiSettingsTagHelper).WindowSettings = new Dictionary<string, object>(Serialize());
            }

            output.SuppressOutput();
        }
    }
}

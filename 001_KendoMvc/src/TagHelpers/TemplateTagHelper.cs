/*
 * Turns the content of a template child tag into a client-side template string. The inner content
 * is rendered first, so Razor expressions and nested tag helpers inside the template are already
 * resolved. The result is then serialized to a JavaScript string and stored in the parent's
 * Templates under the full tag name. The tag itself never renders.
 */
using System.Threading.Tasks;
using Kendo.Mvc.Infrastructure;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A template child tag (e.g. &lt;content-template&gt;): hands its content, as a client-side template
    /// string, to the nearest enclosing <see cref="ITemplateComponent"/> under the tag's name.
    /// </summary>
    [HtmlTargetElement("approval-template")]
    [HtmlTargetElement("badge-template")]
    [HtmlTargetElement("body-template")]
    [HtmlTargetElement("checkpoint-template")]
    [HtmlTargetElement("column-header-template")]
    [HtmlTargetElement("column-template")]
    [HtmlTargetElement("connection-template")]
    [HtmlTargetElement("container-header-template")]
    [HtmlTargetElement("content-template")]
    [HtmlTargetElement("diagram-shape-template")]
    [HtmlTargetElement("drawer-item-template")]
    [HtmlTargetElement("empty-template")]
    [HtmlTargetElement("end-affix-template")]
    [HtmlTargetElement("error-template")]
    [HtmlTargetElement("fixed-group-template")]
    [HtmlTargetElement("footer-template")]
    [HtmlTargetElement("group-template")]
    [HtmlTargetElement("header-template")]
    [HtmlTargetElement("history-item-template")]
    [HtmlTargetElement("item-template")]
    [HtmlTargetElement("items-template")]
    [HtmlTargetElement("label-template")]
    [HtmlTargetElement("labels-template")]
    [HtmlTargetElement("message-content-template")]
    [HtmlTargetElement("message-template")]
    [HtmlTargetElement("mini-template")]
    [HtmlTargetElement("no-data-template")]
    [HtmlTargetElement("overflow-template")]
    [HtmlTargetElement("parameters-template")]
    [HtmlTargetElement("prefix-template")]
    [HtmlTargetElement("preview-pane-header-template")]
    [HtmlTargetElement("preview-pane-template")]
    [HtmlTargetElement("result-template")]
    [HtmlTargetElement("scheduler-tool-template")]
    [HtmlTargetElement("shape-template")]
    [HtmlTargetElement("start-affix-template")]
    [HtmlTargetElement("suffix-template")]
    [HtmlTargetElement("suggestion-template")]
    [HtmlTargetElement("thought-template")]
    [HtmlTargetElement("to-template")]
    [HtmlTargetElement("toolbar-command-template")]
    [HtmlTargetElement("tools-template")]
    [HtmlTargetElement("tooltip-template")]
    [HtmlTargetElement("top-affix-template")]
    [HtmlTargetElement("week-number-template")]
    public class TemplateTagHelper : TagHelper
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Renders the inner markup; the template text is this rendered result, not the raw
            // Razor source.
            var content = await output.GetChildContentAsync();

            // Without an ITemplateComponent in the context items, the content is discarded. The
            // key is the tag name, such as "header-template", so a second tag of the same name
            // under the same parent replaces the first.
            if (context.Items.TryGetValue(typeof(ITemplateComponent), out var parent))
            {
                ((ITemplateComponent)parent).Templates[context.TagName] = JavaScriptSerializerFactory.Instance.Serialize(content.GetContent());
            }

            // Output is suppressed in both cases, so no template markup is emitted where the tag
            // stands.
            output.SuppressOutput();
        }
    }
}

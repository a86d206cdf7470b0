/*
 * Renders the nested action tags into a string, keeps it in Content and attaches itself to the
 * enclosing tabstrip item through the shared context items, while writing nothing at its own
 * position.
 */
namespace Kendo.Mvc.TagHelpers
{
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [HtmlTargetElement("tabstrip-item-actions", ParentTag = "tabstrip-item"), RestrictChildren("tabstrip-item-action"), OutputElementHint("span")]
    public class TabStripItemActionsTagHelper : TagHelperChildBase
    {
        public TabStripItemActionsTagHelper() { }

        public string Content { get; set; }

        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "span";
            output.Attributes.Add("class", "k-item-actions");

            // Content gets the markup of the nested actions without the span wrapper.
            Content = (await output.GetChildContentAsync()).GetContent();
            // Once output is suppressed, the rendered actions live on only in Content.
            output.SuppressOutput();
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagHelperType = typeof(TabStripItemTagHelper);

            if (context.Items.ContainsKey(parentTagHelperType))
            {
                var parentTagHelper = context.Items[parentTagHelperType] as TabStripItemTagHelper;
                // A later actions tag in the same item overwrites this reference.
                parentTagHelper.Actions = this;
            }
        }
    }
}

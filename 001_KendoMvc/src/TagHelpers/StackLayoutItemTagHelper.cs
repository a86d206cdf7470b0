/*
 * Captures the rendered content of one stack layout item as a string and adds the item to the
 * enclosing StackLayoutTagHelper. That tag turns each item into a container whose template HTML is
 * this string.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One item of a stack layout tag; its content becomes the item's content.
    /// </summary>
    [HtmlTargetElement("stacklayout-item", ParentTag = "kendo-stacklayout")]
    [SuppressTagRendering]
    public class StackLayoutItemTagHelper : TagHelperCollectionItemBase
    {
        [HtmlAttributeNotBound]
        public string Content { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // GetContent turns the child markup into a plain string, which the layout later
            // inserts unchanged as template HTML.
            Content = (await output.GetChildContentAsync()).GetContent();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without a stack layout registered under its type, the item is not added anywhere.
            if (context.Items.ContainsKey(typeof(StackLayoutTagHelper)))
            {
                (context.Items[typeof(StackLayoutTagHelper)] as StackLayoutTagHelper).Items.Add(this);
            }
        }
    }
}

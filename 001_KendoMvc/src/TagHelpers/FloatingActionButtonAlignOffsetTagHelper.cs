using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The align offset of a floating action button tag, as the HTML helper's AlignOffset() sets it.
    /// </summary>
    [HtmlTargetElement("align-offset", ParentTag = "kendo-floatingactionbutton", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class FloatingActionButtonAlignOffsetTagHelper : TagHelperChildBase
    {
        public string X { get; set; }

        public string Y { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(FloatingActionButtonTagHelper)))
            {
                var offset = (context.Items[typeof(FloatingActionButtonTagHelper)] as FloatingActionButtonTagHelper).AlignOffset;
                offset.Horizontal = X;
                offset.Vertical = Y;
            }
        }
    }
}

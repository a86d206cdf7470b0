using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The popup of a drop-down button tag, as the HTML helper's Popup() sets it.
    /// </summary>
    [HtmlTargetElement("popup", ParentTag = "kendo-dropdownbutton", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DropDownButtonPopupTagHelper : TagHelperChildBase
    {
        public string AppendTo { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(DropDownButtonTagHelper)))
            {
                (context.Items[typeof(DropDownButtonTagHelper)] as DropDownButtonTagHelper).Popup.AppendTo = AppendTo;
            }
        }
    }
}

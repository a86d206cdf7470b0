using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The &lt;virtual&gt; child of a kendo-multiselect: virtual scrolling of its list.
    /// </summary>
    [HtmlTargetElement("virtual", ParentTag = "kendo-multiselect", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("virtual", ParentTag = "multiselect-editor", TagStructure = TagStructure.WithoutEndTag)]
    public class MultiSelectVirtualSettingsTagHelper : DropDownVirtualSettingsTaghelper
    {
        public MultiSelectVirtualSettingsTagHelper()
        {
        }
    }
}

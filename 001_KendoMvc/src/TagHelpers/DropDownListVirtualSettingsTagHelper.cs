using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The &lt;virtual&gt; child of a kendo-dropdownlist: virtual scrolling of its list.
    /// </summary>
    [HtmlTargetElement("virtual", ParentTag = "kendo-dropdownlist", TagStructure = TagStructure.WithoutEndTag)]
    public class DropDownListVirtualSettingsTagHelper : DropDownVirtualSettingsTaghelper
    {
        public DropDownListVirtualSettingsTagHelper()
        {
        }
    }
}

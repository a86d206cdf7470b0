using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The &lt;virtual&gt; child of a kendo-autocomplete: virtual scrolling of its list.
    /// </summary>
    [HtmlTargetElement("virtual", ParentTag = "kendo-autocomplete", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("virtual", ParentTag = "autocomplete-editor", TagStructure = TagStructure.WithoutEndTag)]
    public class AutoCompleteVirtualSettingsTagHelper : DropDownVirtualSettingsTaghelper
    {
        public AutoCompleteVirtualSettingsTagHelper()
        {
        }
    }
}

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The &lt;virtual&gt; child of a kendo-combobox: virtual scrolling of its list.
    /// </summary>
    [HtmlTargetElement("virtual", ParentTag = "kendo-combobox", TagStructure = TagStructure.WithoutEndTag)]
    [HtmlTargetElement("virtual", ParentTag = "combobox-editor", TagStructure = TagStructure.WithoutEndTag)]
    public class ComboBoxVirtualSettingsTagHelper : DropDownVirtualSettingsTaghelper
    {
        public ComboBoxVirtualSettingsTagHelper()
        {
        }
    }
}

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The &lt;popup&gt; child of a kendo-dropdownlist: where its list opens.
    /// </summary>
    [HtmlTargetElement("popup", ParentTag = "kendo-dropdownlist", TagStructure = TagStructure.NormalOrSelfClosing)]
    public class DropDownListPopupSettingsTagHelper : DropDownPopupSettingsTagHelper
    {
        public DropDownListPopupSettingsTagHelper()
        {
        }
    }
}

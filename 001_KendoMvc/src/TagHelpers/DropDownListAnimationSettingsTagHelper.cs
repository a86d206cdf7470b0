using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The &lt;popup-animation&gt; child of a kendo-dropdownlist: how its list opens and closes.
    /// </summary>
    [HtmlTargetElement("popup-animation", ParentTag = "kendo-dropdownlist", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("close", "open")]
    public class DropDownListAnimationSettingsTagHelper : DropDownPopupAnimationSettingsTagHelper
    {
        public DropDownListAnimationSettingsTagHelper()
        {
        }
    }
}

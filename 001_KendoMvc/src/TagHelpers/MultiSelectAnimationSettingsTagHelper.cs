/*
 * Matches a popup-animation element inside a kendo-multiselect or multiselect-editor element,
 * allows only close and open children, and otherwise keeps the inherited animation behaviour
 * unchanged.
 */
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("popup-animation", ParentTag = "kendo-multiselect", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("popup-animation", ParentTag = "multiselect-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("close", "open")]
    public class MultiSelectAnimationSettingsTagHelper : DropDownPopupAnimationSettingsTagHelper
    {
        public MultiSelectAnimationSettingsTagHelper()
        {
        }
    }
}

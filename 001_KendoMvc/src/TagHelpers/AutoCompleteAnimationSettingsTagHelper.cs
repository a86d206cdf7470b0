/*
 * Adds no members; it reuses DropDownPopupAnimationSettingsTagHelper for a popup-animation tag
 * under either kendo-autocomplete or autocomplete-editor, allowing only close and open children.
 */
namespace Kendo.Mvc.TagHelpers
{
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI.Fluent;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    [HtmlTargetElement("popup-animation", ParentTag = "kendo-autocomplete", TagStructure = TagStructure.NormalOrSelfClosing)]
    [HtmlTargetElement("popup-animation", ParentTag = "autocomplete-editor", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("close", "open")]
    public class AutoCompleteAnimationSettingsTagHelper : DropDownPopupAnimationSettingsTagHelper
    {

    }
}
